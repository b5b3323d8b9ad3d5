using System;
using System.IO;
using Veltano.CommonLibrary;
using Veltano.FiscalBoard;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Veltano.Floppy.Tests
{
    /// <summary>
    /// Each test runs in its own temporary current directory (the simulator keeps
    /// floppy.fiscaldata.sim.dat there) with its own floppy.ini, on the simulator that
    /// FiscalBoardManager selects for the empty key.
    /// </summary>
    public abstract class SimFixture : IDisposable
    {
        private readonly string m_strOldDirectory = Environment.CurrentDirectory;
        protected readonly string strDirectory = Path.Combine(Path.GetTempPath(), "floppy-test-" + Guid.NewGuid().ToString("N"));
        protected readonly string strIniPath;
        internal readonly FiscalBoardManager xBoard;

        protected SimFixture()
        {
            Directory.CreateDirectory(strDirectory);
            Environment.CurrentDirectory = strDirectory;
            strIniPath = Path.Combine(strDirectory, "floppy.ini");
            FloppyKeys.xGetInstance().strFloppyIniFilePath = strIniPath;
            xBoard = new FiscalBoardManager(Guid.Empty.ToString());
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = m_strOldDirectory;
            try { Directory.Delete(strDirectory, true); } catch { }
        }
    }
}
