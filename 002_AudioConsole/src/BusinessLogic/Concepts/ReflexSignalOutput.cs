/*
 * Picks the reflex signal side: Ipsilateral is 0, Contralateral is 1.
 */
namespace AudioConsole.BusinessLogic.Concepts
{
    public enum ReflexSignalOutput { Ipsilateral=0, Contralateral }
    
}
