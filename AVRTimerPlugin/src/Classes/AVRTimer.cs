/*
 * Models AVR timer modes and clock prescalers. It computes either the output frequency for a
 * chosen mode, prescaler and TOP, or the compare value that gives a wanted frequency. Each
 * ModusOperandi entry carries the index of its frequency equation and of its OCR equation, and
 * DoFrequencyCalculation and DoOCRCalculation dispatch on those indices to the equation methods.
 * Every equation reads the shared CPUFrequency, which is 1 MHz unless set before calculating.
 */
using System.Collections.Generic;

namespace AVRTimerPlugin.Classes
{
    public class AVRTimer
    {
        /// <summary>
        /// Describes one timer mode; its fields are set only through the constructor, so each table
        /// entry keeps the values it was built with.
        /// </summary>
        public struct ModusOperandi
        {
            private string _text;
            public string Text {
                get { return _text; }
            }

            /// <summary>
            /// True means the mode fixes TOP itself, so Value replaces any TOP the caller passes.
            /// </summary>
            private bool _fixed_top;

            public bool FixedTop
            {
                get { return _fixed_top; }
            }

            
            /// <summary>
            /// The TOP used when FixedTop is true; other entries hold the counter maximum, 255 or
            /// 65535.
            /// </summary>
            private int _value;

            public int Value
            {
                get { return _value; }
            }

            /// <summary>
            /// Selects Equation_1 to Equation_4 in DoFrequencyCalculation; in the tables, entries
            /// labelled phase correct use 2 and the rest use 1.
            /// </summary>
            private int _eqIndex;

            public int EquationIndex
            {
                get { return _eqIndex; }
            }

            /// <summary>
            /// Selects the OCR equation; 0 matches no case in DoOCRCalculation, so the result stays
            /// 0.
            /// </summary>
            private int _ocrIndex;

            public int OCREquationIndex
            {
                get { return _ocrIndex; }
            }

            public ModusOperandi(string t, bool fix, int v, int e, int oe)
            {
                _text = t;
                _fixed_top = fix;
                _value = v;
                _eqIndex = e;
                _ocrIndex = oe;
            }
        }

        /// <summary>
        /// Pairs a display label with the clock divisor that the equations receive as ps.
        /// </summary>
        public struct PrescalStruct
        {
            private string _text;
            public string Text
            {
                get { return _text; }
            }

            private int _value;

            public int Value
            {
                get { return _value; }
            }

            public PrescalStruct(string t, int v)
            {
                _text = t;
                _value = v;
            }
        }

        
        /// <summary>
        /// Only whole MHz values fit, and each equation multiplies this by 1,000,000 to get Hz.
        /// </summary>
        private int _cpuFrequency = 1;    //This is in Mhz.

        public int CPUFrequency
        {
            get { return _cpuFrequency; }
            set { _cpuFrequency = value; }
        }

        /// <summary>
        /// Every 8-bit entry has Value 255, the 8-bit counter maximum.
        /// </summary>
        private List<ModusOperandi> _modeOfOperation_8Bit = new List<ModusOperandi>()
        {
            new ModusOperandi("Normal", true, 255, 1, 0),
            new ModusOperandi("Phase Correct, 8-bit TOP=0xFF", true, 255, 2, 0),
            new ModusOperandi("Clear on Compare, TOP=OCRn", false, 255, 1, 1),
            new ModusOperandi("Fast PWM, 8-bit TOP=0xFF", true, 255, 1, 0),
            new ModusOperandi("Phase Correct, TOP=OCRn", false, 255, 2, 2),
            new ModusOperandi("Fast PWM, TOP=OCRn", false, 255, 1, 1)
        };

        public List<ModusOperandi> ModeOfOperation_8Bit
        {
            get { return _modeOfOperation_8Bit; }
        }

        /// <summary>
        /// The 8-, 9- and 10-bit modes fix TOP at 255, 511 and 1023; the other entries carry 65535.
        /// </summary>
        private List<ModusOperandi> _modeOfOperation_16Bit = new List<ModusOperandi>()
        {
            new ModusOperandi("Normal", true, 65535, 1, 0),
            new ModusOperandi("Phase Correct, 8-bit TOP=0xFF", true, 255, 2, 0),
            new ModusOperandi("Phase Correct, 9-bit TOP=0x1FF", true, 511, 2, 0),
            new ModusOperandi("Phase Correct, 10-bit TOP=0x3FF", true, 1023, 2, 0),
            new ModusOperandi("Clear on Compare, TOP=OCRn", false, 65535, 1, 1),
            new ModusOperandi("Fast PWM, 8-bit TOP=0xFF", true, 255, 1, 0),
            new ModusOperandi("Fast PWM, 9-bit TOP=0x1FF", true, 511, 1, 0),
            new ModusOperandi("Fast PWM, 10-bit TOP=0x3FF", true, 1023, 1, 0),
            new ModusOperandi("Phase and Freq. Correct, TOP=ICR", false, 65535, 2, 2),
            new ModusOperandi("Phase and Freq. Correct, TOP=OCRn", false, 65535, 2, 2),
            new ModusOperandi("Phase Correct, TOP=ICR", false, 65535, 2, 2),
            new ModusOperandi("Phase Correct, TOP=OCRn", false, 65535, 2, 2),
            new ModusOperandi("Clear on Compare, TOP=ICR", false, 65535, 1, 1),
            new ModusOperandi("Fast PWM, TOP=ICR", false, 65535, 1, 1),
            new ModusOperandi("Fast PWM, TOP=OCRn", false, 65535, 1, 1)
        };

        public List<ModusOperandi> ModeOfOperation_16Bit
        {
            get { return _modeOfOperation_16Bit; }
        }

        private List<PrescalStruct> _prescale_Normal = new List<PrescalStruct>()
        {
            new PrescalStruct("Clock (No prescale)", 1),
            new PrescalStruct("Clock / 8", 8),
            new PrescalStruct("Clock / 64", 64),
            new PrescalStruct("Clock / 256", 256),
            new PrescalStruct("Clock / 1024", 1024)
        };

        public List<PrescalStruct> Prescale_Normal
        {
            get { return _prescale_Normal; }
        }

        /// <summary>
        /// Adds the /32 and /128 divisors that the Normal list does not have.
        /// </summary>
        private List<PrescalStruct> _prescale_Timer2 = new List<PrescalStruct>()
        {
            new PrescalStruct("Clock (No prescale)", 1),
            new PrescalStruct("Clock / 8", 8),
            new PrescalStruct("Clock / 32", 32),
            new PrescalStruct("Clock / 64", 64),
            new PrescalStruct("Clock / 128", 128),
            new PrescalStruct("Clock / 256", 256),
            new PrescalStruct("Clock / 1024", 1024)
        };

        public List<PrescalStruct> Prescale_Timer2
        {
            get { return _prescale_Timer2; }
        }


        public AVRTimer()
        {


        }

        /// <summary>
        /// Returns Hz; an EquationIndex outside 1 to 4 leaves the result at 0.0.
        /// </summary>
        public double DoFrequencyCalculation(ModusOperandi mo, PrescalStruct ps, int top)
        {
            double frequency = 0.0;
            // For example, Fast PWM 8-bit at 16 MHz with no prescale takes top 255, so Equation_1
            // gives 16e6 / 256 = 62500 Hz.
            if (mo.FixedTop == true) top = mo.Value;

            switch (mo.EquationIndex)
            {
                case 1:
                    {
                        frequency = Equation_1(ps.Value, top);
                        break;
                    }
                case 2:
                    {
                        frequency = Equation_2(ps.Value, top);
                        break;
                    }
                case 3:
                    {
                        frequency = Equation_3(ps.Value, top);
                        break;
                    }
                case 4:
                    {
                        frequency = Equation_4(ps.Value, top);
                        break;
                    }
            }
            return frequency;
        }

        /// <summary>
        /// Inverts the frequency equations to get a compare value for a wanted frequency; ps here
        /// is the raw divisor, not a PrescalStruct.
        /// </summary>
        public int DoOCRCalculation(ModusOperandi mo, int ps, double freq)
        {
            int ocrValue = 0;
            // A fixed-TOP mode has no adjustable compare value, so 0 comes back without any
            // calculation.
            if (mo.FixedTop == true) return ocrValue;

            switch (mo.OCREquationIndex)
            {
                case 1:
                    {
                        ocrValue = Equation_OCR_1(ps, freq);
                        break;
                    }
                case 2:
                    {
                        ocrValue = Equation_OCR_2(ps, freq);
                        break;
                    }
                case 3:
                    {
                        break;
                    }
                case 4:
                    {
                        break;
                    }
            }
            return ocrValue;
        }

        
        /// <summary>
        /// Single-slope formula f / (ps * (TOP + 1)): 16 MHz, /64 and TOP 249 give 16e6 / 16000 =
        /// 1000 Hz. The int divisor stays in range, since 1024 * 65536 = 67,108,864.
        /// </summary>
        private double Equation_1(int ps, int top)
        {
            // Casting before multiplying makes the Hz value a double product.
            double f = (double)CPUFrequency * 1000000;
            return f / (ps * (top + 1));
        }

        /// <summary>
        /// Dual-slope formula f / (2 * ps * TOP), since the counter runs up and then down: 16 MHz,
        /// /8 and TOP 1000 give 16e6 / 16000 = 1000 Hz.
        /// </summary>
        private double Equation_2(int ps, int top)
        {
            double f = (double)CPUFrequency * 1000000;
            return f / (2 * ps * top);
        }

        /// <summary>
        /// Leaves ps out and divides by 2 * TOP.
        /// </summary>
        private double Equation_3(int ps, int top)
        {
            double f = (double)CPUFrequency * 1000000;
            return f / (2 * top);
        }

        /// <summary>
        /// Uses a fixed 256-count period, f / (ps * 256), and leaves top out.
        /// </summary>
        private double Equation_4(int ps, int top)
        {
            double f = (double)CPUFrequency * 1000000;
            return f / (ps * 256);
        }

        /// <summary>
        /// Inverse of Equation_1: 16 MHz, /64 and 1000 Hz give 16e6 / 64000 - 1 = 249. The cast
        /// truncates toward zero, so 249.9 becomes 249, and the resulting frequency is then
        /// slightly above the one asked for.
        /// </summary>
        public int Equation_OCR_1(int ps, double freq)
        {
            double f = (double)CPUFrequency * 1000000;
            double value = (f / (ps * freq)) - 1;
            return (int)value;
        }

        public int Equation_OCR_2(int ps, double freq)
        {
            double f = (double)CPUFrequency * 1000000;
            // This is the reverse of Equation_2. For example, 16 MHz, /8 and 1000 Hz give 16e6 /
            // 16000 = 1000, cut to an int.
            double value = f / (2.0 * freq * ps);
            return (int)value;
        }





    }


}
