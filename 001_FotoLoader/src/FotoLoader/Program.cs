using System;
using System.Windows.Forms;

namespace FotoLoader {
    static class Program {
        /// <summary>
        /// Con l'argomento /schedulato esegue l'invio del csv e termina; altrimenti apre la finestra
        /// principale.
        /// </summary>
        [STAThread]
        static void Main(string[] args) {
            if (args.Length > 0 && args[0].Equals("/schedulato", StringComparison.OrdinalIgnoreCase)) {
                ScheduledOperation.InvioSchedulatoCSV(Properties.Settings.Default);
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
