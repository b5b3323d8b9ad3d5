using FastReport.Data;
using sysPos35.Service;
using Newtonsoft.Json;
using System.Data.SQLite;
using System.IO.Ports;
using System.Management;
using System.Net.Http;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Security;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Serialization;
using D10IntegrationLib;
using FastReport;
using FastReport.Preview;
using FastReport.Utils;
using FontAwesome.Sharp;
using Ionic.Zip;
using log4net;
using Microsoft.VisualBasic;
using Newtonsoft.Json.Linq;
using RJCodeAdvance.RJControls;
using sys;
using sysPos.Utilities.PrinterTools;
using dalreRex;
using dalreRex.Class;
using dalreRex.Models;
using dalreRex.Properties;
using dalreRex.Tools;
using YazarKasaDll;
using MessageBox = dalreRex.MessageBox;
using PrintDocument = System.Drawing.Printing.PrintDocument;
using PrintPreviewControl = System.Windows.Forms.PrintPreviewControl;

namespace dalreRex
{
    public partial class frmMainSys : Form
    {
        /// <summary>
        /// Register models a sale can be recorded on. Each member's number is set explicitly, so
        /// reordering or inserting members keeps every existing model's value unchanged.
        /// </summary>
        public enum YazarKasaModelEnum
        {
            /// <summary>
            /// Yok is 0, the default for any unset field of this enum, so a setting never assigned
            /// selects no register device.
            /// </summary>
            Yok = 0,
            HuginFt202 = 1,
            InterINPOS = 2,
            OlivettiPBT990 = 3,
            OlivettiMx975 = 4,
            Profilo = 5,
            IngenicoIDE280 = 6,
        }
    }
}
