/*
 * Entry point: with fewer than five command-line arguments it prints usage and exits; otherwise it
 * runs the certificate form until that form closes.
 */
using System;
using System.Windows.Forms;

namespace Certificado_EstudiosPosgrado
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length < 5)
            {
                Console.WriteLine("Uso: Certificado_EstudiosPosgrado.exe cadena_conexion clave_unica generacion clave_carrera clave_plan_estudios");
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // decimal.Parse follows the current culture and throws on a non-numeric student key,
            // generation or plan, before any window opens.
            Application.Run(new FormCertificado_EstudiosPosgrado(args[0], decimal.Parse(args[1]), decimal.Parse(args[2]), args[3], decimal.Parse(args[4])));
        }
    }
}
