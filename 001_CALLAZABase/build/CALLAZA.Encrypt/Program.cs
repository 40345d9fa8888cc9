// Build-time tool: encrypts the plain source files listed in a list file with the project's own
// CALLAZA_GlobalCrypting.CALLAZA_m_EncryptDataG(mode, text) and writes the raw encrypted bytes
// (what CALLAZA_m_DecryptDataG(mode, Stream) reads back). A line of the list file is
//   mode <TAB> addOnName <TAB> addOnCode <TAB> input file <TAB> output file
using System;
using System.IO;
using System.Linq;
using CALLAZA.Base.GlobalCrypting;

namespace CALLAZA.Encrypt
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: CALLAZA.Encrypt <list file: mode\\taddOnName\\taddOnCode\\tinput\\toutput per line>");
                return 2;
            }
            int callaza_l_iCount = 0;
            foreach (string callaza_l_sLine in File.ReadAllLines(args[0]))
            {
                if (callaza_l_sLine.Trim().Length == 0)
                {
                    continue;
                }
                string[] callaza_l_aParts = callaza_l_sLine.Split('\t');
                if (callaza_l_aParts.Length != 5)
                {
                    Console.Error.WriteLine("CALLAZA.Encrypt: error: bad line (need 5 tab-separated fields): " + callaza_l_sLine);
                    return 1;
                }
                string callaza_l_sMode = callaza_l_aParts[0];
                string callaza_l_sInput = callaza_l_aParts[3];
                string callaza_l_sOutput = callaza_l_aParts[4];
                try
                {
                    CALLAZA_GlobalCrypting callaza_l_clsCrypting = new CALLAZA_GlobalCrypting(callaza_l_aParts[1], callaza_l_aParts[2]);
                    string callaza_l_sText = File.ReadAllText(callaza_l_sInput);
                    byte[] callaza_l_byData = Convert.FromBase64String(callaza_l_clsCrypting.CALLAZA_m_EncryptDataG(callaza_l_sMode, callaza_l_sText));
                    string callaza_l_sDir = Path.GetDirectoryName(Path.GetFullPath(callaza_l_sOutput));
                    Directory.CreateDirectory(callaza_l_sDir);
                    // Same key and IV give the same bytes: an unchanged file is not rewritten, so incremental builds stay incremental.
                    if (!File.Exists(callaza_l_sOutput) || !File.ReadAllBytes(callaza_l_sOutput).SequenceEqual(callaza_l_byData))
                    {
                        File.WriteAllBytes(callaza_l_sOutput, callaza_l_byData);
                        callaza_l_iCount++;
                    }
                }
                catch (Exception exc)
                {
                    Console.Error.WriteLine("CALLAZA.Encrypt: error: " + callaza_l_sInput + ": " + exc.Message);
                    return 1;
                }
            }
            Console.WriteLine("CALLAZA.Encrypt: " + callaza_l_iCount + " file(s) written");
            return 0;
        }
    }
}
