#define _COM_PORT_SIM_
using System;

namespace Veltano.FiscalBoard
{
    partial class FloppyCommunicationSim : FiscalBoard.IFloppyCommunication, IDisposable
    {

        /// <summary>
        /// Limit for department 88, backed by the text field "DepartmentPriceLimitation88". The
        /// getter, its catch and the setter must all name this same key, or reads and writes for
        /// two departments would cross.
        /// </summary>
        private double prop_decDepartmentPriceLimitation88
        {
            // Reading has a side effect: a failed read writes to the field store. A caller that
            // only means to look at the value can still change what is stored.
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation88"));
                }
                catch
                {
                    // The catch takes every exception, including one thrown by strGetFiledValue
                    // itself, so a failing lookup also clears the field. The empty string written
                    // here still fails to convert, so every later read comes back through this
                    // path and rewrites the field until a setter stores a number.
                    vSetFiledValue("DepartmentPriceLimitation88", "");
                    // A stored "0" also gives zero, so callers cannot tell a cleared or unreadable
                    // field from a real zero limit.
                    return 0;
                }
            }
            // string.Format uses the current culture and, on this framework, the default double
            // format keeps 15 significant digits, so a value does not always come back bit for
            // bit. For example, 0.1 + 0.2 is stored as "0.3" and reads back as 0.3, not
            // 0.30000000000000004. NaN and the infinities are written as the culture's symbols for
            // them.
            set { vSetFiledValue("DepartmentPriceLimitation88", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 89 limit, same rules as department 88.
        /// </summary>
        private double prop_decDepartmentPriceLimitation89
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation89"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceLimitation89", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPriceLimitation89", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 90 limit, same rules as department 88.
        /// </summary>
        private double prop_decDepartmentPriceLimitation90
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation90"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceLimitation90", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPriceLimitation90", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 91 limit, same rules as department 88.
        /// </summary>
        private double prop_decDepartmentPriceLimitation91
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation91"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceLimitation91", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPriceLimitation91", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 92 limit, same rules as department 88.
        /// </summary>
        private double prop_decDepartmentPriceLimitation92
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation92"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceLimitation92", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPriceLimitation92", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 93 limit, same rules as department 88.
        /// </summary>
        private double prop_decDepartmentPriceLimitation93
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation93"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceLimitation93", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPriceLimitation93", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 94 limit, same rules as department 88.
        /// </summary>
        private double prop_decDepartmentPriceLimitation94
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation94"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceLimitation94", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPriceLimitation94", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 95 limit, same rules as department 88.
        /// </summary>
        private double prop_decDepartmentPriceLimitation95
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation95"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceLimitation95", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPriceLimitation95", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 96 limit, same rules as department 88.
        /// </summary>
        private double prop_decDepartmentPriceLimitation96
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation96"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceLimitation96", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPriceLimitation96", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 97 limit, same rules as department 88.
        /// </summary>
        private double prop_decDepartmentPriceLimitation97
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation97"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceLimitation97", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPriceLimitation97", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 98 limit, same rules as department 88.
        /// </summary>
        private double prop_decDepartmentPriceLimitation98
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation98"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceLimitation98", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPriceLimitation98", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 99 limit, same rules as department 88.
        /// </summary>
        private double prop_decDepartmentPriceLimitation99
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation99"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceLimitation99", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPriceLimitation99", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 100 limit, same rules as department 88.
        /// </summary>
        private double prop_decDepartmentPriceLimitation100
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation100"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceLimitation100", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPriceLimitation100", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Price for department 1, stored under "DepartmentPrice1". It follows the same read, clear
        /// and write rules as the limit properties above, including the matching key in all three
        /// places.
        /// </summary>
        private double prop_decDepartmentPrice1
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice1"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice1", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice1", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 2 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice2
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice2"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice2", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice2", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 3 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice3
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice3"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice3", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice3", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 4 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice4
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice4"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice4", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice4", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 5 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice5
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice5"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice5", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice5", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 6 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice6
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice6"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice6", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice6", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 7 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice7
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice7"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice7", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice7", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 8 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice8
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice8"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice8", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice8", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 9 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice9
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice9"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice9", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice9", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 10 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice10
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice10"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice10", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice10", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 11 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice11
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice11"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice11", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice11", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 12 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice12
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice12"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice12", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice12", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 13 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice13
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice13"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice13", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice13", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 14 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice14
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice14"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice14", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice14", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 15 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice15
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice15"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice15", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice15", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 16 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice16
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice16"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice16", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice16", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 17 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice17
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice17"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice17", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice17", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 18 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice18
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice18"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice18", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice18", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 19 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice19
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice19"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice19", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice19", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 20 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice20
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice20"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice20", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice20", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 21 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice21
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice21"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice21", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice21", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 22 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice22
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice22"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice22", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice22", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 23 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice23
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice23"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice23", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice23", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 24 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice24
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice24"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice24", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice24", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 25 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice25
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice25"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice25", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice25", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 26 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice26
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice26"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice26", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice26", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 27 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice27
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice27"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice27", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice27", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 28 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice28
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice28"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice28", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice28", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 29 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice29
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice29"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice29", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice29", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 30 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice30
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice30"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice30", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice30", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 31 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice31
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice31"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice31", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice31", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 32 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice32
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice32"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice32", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice32", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 33 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice33
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice33"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice33", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice33", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 34 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice34
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice34"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice34", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice34", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 35 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice35
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice35"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice35", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice35", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 36 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice36
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice36"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice36", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice36", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 37 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice37
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice37"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice37", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice37", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 38 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice38
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice38"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice38", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice38", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 39 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice39
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice39"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice39", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice39", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 40 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice40
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice40"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice40", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice40", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 41 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice41
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice41"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice41", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice41", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 42 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice42
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice42"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice42", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice42", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 43 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice43
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice43"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice43", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice43", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 44 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice44
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice44"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice44", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice44", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 45 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice45
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice45"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice45", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice45", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 46 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice46
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice46"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice46", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice46", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 47 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice47
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice47"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice47", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice47", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 48 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice48
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice48"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice48", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice48", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 49 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice49
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice49"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice49", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice49", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 50 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice50
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice50"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice50", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice50", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 51 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice51
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice51"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice51", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice51", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 52 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice52
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice52"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice52", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice52", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 53 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice53
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice53"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice53", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice53", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 54 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice54
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice54"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice54", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice54", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 55 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice55
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice55"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice55", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice55", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 56 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice56
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice56"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice56", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice56", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 57 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice57
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice57"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice57", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice57", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 58 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice58
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice58"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice58", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice58", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 59 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice59
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice59"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice59", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice59", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 60 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice60
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice60"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice60", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice60", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 61 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice61
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice61"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice61", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice61", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 62 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice62
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice62"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice62", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice62", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 63 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice63
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice63"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice63", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice63", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 64 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice64
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice64"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice64", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice64", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 65 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice65
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice65"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice65", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice65", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 66 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice66
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice66"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice66", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice66", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 67 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice67
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice67"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice67", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice67", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 68 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice68
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice68"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice68", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice68", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 69 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice69
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice69"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice69", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice69", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 70 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice70
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice70"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice70", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice70", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 71 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice71
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice71"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice71", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice71", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Department 72 price, same rules as department 1.
        /// </summary>
        private double prop_decDepartmentPrice72
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice72"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice72", "");
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentPrice72", string.Format("{0}", value)); }
        }
    }
}
