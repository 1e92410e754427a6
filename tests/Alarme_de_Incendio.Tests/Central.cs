using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Alarme_de_Incendio.Tests
{
    /// <summary>
    /// Roda stubs/central.py, o substituto da central, num pseudo-terminal e guarda o que ele
    /// imprime (os comandos recebidos).
    /// </summary>
    sealed class Central : IDisposable
    {
        /// <summary>
        /// A GUID without dashes makes the path unique for each instance, so two stubs never share
        /// a link.
        /// </summary>
        public readonly string Link = Path.Combine(Path.GetTempPath(), "central-" + Guid.NewGuid().ToString("N"));
        readonly List<string> linhas = new List<string>();
        readonly Process processo;

        public Central(string argumentos = "")
        {
            string pasta = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries folder until it finds stubs/central.py. TrimEnd('/')
            // is there so GetDirectoryName moves up one level instead of only dropping a trailing
            // slash.
            while (!File.Exists(Path.Combine(pasta, "stubs", "central.py")))
                pasta = Path.GetDirectoryName(pasta.TrimEnd('/'));
            processo = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(pasta, "stubs", "central.py") + "\" " + Link + " " + argumentos)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Lines arrive on a separate thread, hence the lock; a null Data marks the end of the
            // stream and is not stored.
            processo.OutputDataReceived += (s, e) => { if (e.Data != null) lock (linhas) linhas.Add(e.Data); };
            processo.BeginOutputReadLine();
            Janela.Espera(() => Linhas.Count > 0);
        }

        public List<string> Linhas
        {
            // Returns a copy, so callers can search it while new lines keep arriving.
            get { lock (linhas) return linhas.ToList(); }
        }

        public void Dispose()
        {
            processo.Kill();
            processo.WaitForExit();
            File.Delete(Link);
        }
    }
}
