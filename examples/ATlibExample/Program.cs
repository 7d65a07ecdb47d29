/*
 * Takes an optional transducer name and coupler name from the command line, falling back to
 * built-in defaults, and looks both up in the singleton TransducerManager. For the transducer it
 * prints its index, names, calibration standard, both RETSPL lists and its coupler. For the
 * coupler it prints its details, then the RETSPL list of every transducer in the manager's list
 * whose coupler is that same object.
 */
using System;
using ATlib;

// Looks a transducer and a coupler up by name in ATlib's catalogue and prints their reference levels.
class Program
{
    static void Main(string[] args)
    {
        // A name that contains spaces must be quoted so that it arrives as one argument.
        string transducerName = args.Length > 0 ? args[0] : "Headband with TDH-39 supra-aural";
        string couplerName = args.Length > 1 ? args[1] : "IEC60318-3 Artificial ear";
        TransducerManager manager = TransducerManager.GetInstance;

        Transducer_class transducer = manager.GetTranducerByName(transducerName);
        if (transducer == null)
            Console.WriteLine("No transducer named " + transducerName);
        else
        {
            Console.WriteLine(transducer.Index + " " + transducer.Name + " (" + transducer.Shortname + "), " + transducer.CalStandartName);
            Console.WriteLine("  RETSPL:         " + string.Join(" ", transducer.RETspl));
            Console.WriteLine("  RETSPL masking: " + string.Join(" ", transducer.RETsplMasking));
            Console.WriteLine("  coupler:        " + (transducer.IEC_Coupler == null ? "-" : transducer.IEC_Coupler.Name));
        }

        IEC_Coupler_class coupler = manager.Get_IEC_CouplerByName(couplerName);
        if (coupler == null)
            Console.WriteLine("No coupler named " + couplerName);
        else
        {
            Console.WriteLine(coupler.Index + " " + coupler.Name + ": " + coupler.Description + " (" + coupler.Products + ")");
            foreach (Transducer_class td in manager.TransducerList)
                if (td.IEC_Coupler == coupler)
                    Console.WriteLine("  " + td.Shortname + " RETSPL: " + string.Join(" ", td.RETspl));
        }
    }
}
