/*
 * Holds age- and sex-dependent reference values taken from fixed tables. Calculate is the only
 * code that sets the SDH reference. It also overwrites all five HVL properties, so a value
 * assigned through those setters lasts only until the next Calculate call. Until Calculate runs,
 * every value reads as zero.
 */
namespace AudioConsole.Presentation.UserControls
{
    class G20_tables_class
    {

        private int _HVL_1K;
        private int _HVL_2K;
        private int _HVL_3K;
        private int _HVL_4K;
        private int _HVL_6K;
        private int _SDH_ref;
        /// <summary>
        /// Read-only; only Calculate assigns it.
        /// </summary>
        public int SDH_ref1
        {
            get
            {
                return _SDH_ref;
            }
        }

        public int HVL_1K
        {
            get
            {
                return _HVL_1K;
            }
            set
            {
                _HVL_1K = value;
            }
        }
        public int HVL_2K
        {
            get
            {
                return _HVL_2K;
            }
            set
            {
                _HVL_2K = value;
            }
        }
        public int HVL_3K
        {
            get
            {
                return _HVL_3K;
            }
            set
            {
                _HVL_3K = value;
            }
        }
        public int HVL_4K
        {
            get
            {
                return _HVL_4K;
            }
            set
            {
                _HVL_4K = value;
            }
        }
        public int HVL_6K
        {
            get
            {
                return _HVL_6K;
            }
            set
            {
                _HVL_6K = value;
            }
        }

        /// <summary>
        /// Only the exact string "F" selects the female table; any other value, including "f" or
        /// null, uses the male table. Bands include their upper bound, so age 35 falls in the 31 to
        /// 35 band and age 36 in the next one.
        /// </summary>
        public void Calculate(int age, string _sex)
        {
            if (_sex == "F")
            {
                // Ages 20 and under, including zero and negative ages, keep this starting value of
                // 40.
                _SDH_ref = 40;
                if (age > 20 && age <= 25) _SDH_ref = 40;
                if (age > 25 && age <= 30) _SDH_ref = 40;
                if (age > 30 && age <= 35) _SDH_ref = 50;
                if (age > 35 && age <= 40) _SDH_ref = 50;
                if (age > 40 && age <= 45) _SDH_ref = 60;
                // For example, a woman aged 48 gets 65 here, and the over-45 block below gives her
                // HVL values of 20, 20, 20, 25 and 30.
                if (age > 45 && age <= 50) _SDH_ref = 65;
                if (age > 50) _SDH_ref = 100;
               
                //Female HVL
                if (age <= 30)
                {
                    // Ages 30 and under, including negative ages, get 15 for every HVL value.
                    HVL_1K = 15;
                    HVL_2K = 15;
                    HVL_3K = 15;
                    HVL_4K = 15;
                    HVL_6K = 15;
                }
                if (age > 30 && age <= 35)
                {
                    HVL_1K = 15;
                    HVL_2K = 15;
                    HVL_3K = 20;
                    HVL_4K = 20;
                    HVL_6K = 25;
                }
                // The female 36 to 40 band repeats the 31 to 35 values.
                if (age > 35 && age <= 40)
                {
                    HVL_1K = 15;
                    HVL_2K = 15;
                    HVL_3K = 20;
                    HVL_4K = 20;
                    HVL_6K = 25;

                }
                if (age > 40 && age <= 45)
                {
                    HVL_1K = 15;
                    HVL_2K = 20;
                    HVL_3K = 20;
                    HVL_4K = 25;
                    HVL_6K = 25;

                }
                // Every age above 45 lands here, with no upper limit.
                if (age > 45)
                {
                    HVL_1K = 20;
                    HVL_2K = 20;
                    HVL_3K = 20;
                    HVL_4K = 25;
                    HVL_6K = 30;

                }
            }
            else
            {
                // The male table matches the female one up to age 35 and diverges from age 36
                // upward, for example 55 instead of 50.
                _SDH_ref = 40;
                if (age > 20 && age <= 25) _SDH_ref = 40;
                if (age > 25 && age <= 30) _SDH_ref = 40;
                if (age > 30 && age <= 35) _SDH_ref = 50;
                if (age > 35 && age <= 40) _SDH_ref = 55;
                if (age > 40 && age <= 45) _SDH_ref = 70;
                if (age > 45 && age <= 50) _SDH_ref = 85;
                if (age > 50) _SDH_ref = 125;
             
                //Male HVL
                if (age <= 30)
                {
                    HVL_1K = 15;
                    HVL_2K = 15;
                    HVL_3K = 15;
                    HVL_4K = 15;
                    HVL_6K = 15;
                }
                if (age > 30 && age <= 35)
                {
                    HVL_1K = 15;
                    HVL_2K = 15;
                    HVL_3K = 20;
                    HVL_4K = 20;
                    HVL_6K = 25;
                }
                if (age > 35 && age <= 40)
                {
                    HVL_1K = 15;
                    HVL_2K = 15;
                    HVL_3K = 20;
                    HVL_4K = 25;
                    HVL_6K = 30;
                }
                // For example, a man aged 42 gets SDH 70 and HVL values of 15, 20, 25, 30 and 35.
                if (age > 40 && age <= 45)
                {
                    HVL_1K = 15;
                    HVL_2K = 20;
                    HVL_3K = 25;
                    HVL_4K = 30;
                    HVL_6K = 35;
                }
                if (age > 45 )
                {
                    HVL_1K = 20;
                    HVL_2K = 25;
                    HVL_3K = 30;
                    HVL_4K = 35;
                    HVL_6K = 40;
                }
            }
        }
    }
}
