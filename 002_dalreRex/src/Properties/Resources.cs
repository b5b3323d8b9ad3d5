using System.IO;
using System.Text;

namespace dalreRex.Properties
{
    /// <summary>
    /// The program's resources that the repository does not hold. The notification sound is a blank
    /// placeholder: a short silent WAV.
    /// </summary>
    internal static class Resources
    {
        internal static Stream cityscape
        {
            get
            {
                const int samples = 800; // 0.1 s, 8 kHz, 8-bit mono
                MemoryStream ms = new MemoryStream();
                BinaryWriter w = new BinaryWriter(ms);
                w.Write(Encoding.ASCII.GetBytes("RIFF")); w.Write(36 + samples); w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(8000); w.Write((short)1); w.Write((short)8);
                w.Write(Encoding.ASCII.GetBytes("data")); w.Write(samples);
                for (int i = 0; i < samples; i++) w.Write((byte)128);
                ms.Position = 0;
                return ms;
            }
        }
    }
}
