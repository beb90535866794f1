/*
 * xUnit tests build a fresh PostgreSQL database for each case from escolar.sql plus inserted rows,
 * then run the real form against it. They read the filled certificate back from the .abierto copy
 * that the Word stub writes in the test binaries folder. Expected cells are passed as flat triples
 * of row, column and text, and Verifica checks each triple. The tests need a local server that
 * accepts the credentials in Servidor.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Certificado_EstudiosPosgrado;
using Microsoft.Office.Interop.Word;
using Npgsql;
using Xunit;

public class CertificadoTests
{
    /// <summary>
    /// Pooling is off so that no idle pooled connection keeps escolar_prueba open, because
    /// PostgreSQL refuses to drop a database that has connections.
    /// </summary>
    const string Servidor = "Host=localhost;Username=postgres;Password=postgres;Pooling=false;";
    /// <summary>
    /// Fills a row's start and end date columns with yesterday and tomorrow, so that official
    /// covers today. The rows ending two days ago must not be picked.
    /// </summary>
    const string Hoy = "CURRENT_DATE - 1, CURRENT_DATE + 1";

    /// <summary>
    /// Crea una base nueva con escolar.sql y los datos dados, corre el formulario como Program y
    /// devuelve la primera tabla de la copia .abierto que deja el sustituto de Word.
    /// </summary>
    static Table Genera(string datos, decimal clave_unica, string clave_carrera)
    {
        using (var conexion = new NpgsqlConnection(Servidor + "Database=postgres"))
        {
            conexion.Open();
            // Runs while connected to the postgres database, because the database being dropped
            // cannot be the current one. Each Genera call therefore starts from an empty schema.
            new NpgsqlCommand("DROP DATABASE IF EXISTS escolar_prueba; CREATE DATABASE escolar_prueba", conexion).ExecuteNonQuery();
        }
        string directorio = AppDomain.CurrentDomain.BaseDirectory;
        using (var conexion = new NpgsqlConnection(Servidor + "Database=escolar_prueba"))
        {
            conexion.Open();
            // The schema script and the test rows go as one multi-statement command, so the rows
            // can use any table escolar.sql creates.
            new NpgsqlCommand(File.ReadAllText(Path.Combine(directorio, "escolar.sql")) + datos, conexion).ExecuteNonQuery();
        }
        Directory.SetCurrentDirectory(directorio);
        // With ThrowException mode and the rethrowing handler, an error inside the form fails the
        // test instead of being swallowed by the message loop.
        Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
        ThreadExceptionEventHandler relanza = (s, e) => { throw e.Exception; }; // Mono atrapa los errores de Load
        Application.ThreadException += relanza;
        // Run returns only after the form closes, so the form must close itself once the document
        // is filled. Generation 2015 and plan 1 are fixed for every test.
        Application.Run(new FormCertificado_EstudiosPosgrado(Servidor + "Database=escolar_prueba", clave_unica, 2015, clave_carrera, 1));
        Application.ThreadException -= relanza;
        // Missing.Value fills the ignored Open arguments. Tables[1] is the first table, because
        // the stub's index starts at 1.
        object ruta = Path.Combine(directorio, "CERTIFICADO_ESTUDIOS_POSGRADO.abierto.docx"), m = Missing.Value;
        return new ApplicationClass().Documents.Open(ref ruta, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m).Tables[1];
    }

    /// <summary>Lo que llenaConstancia escribe primero en cada celda.</summary>
    static readonly object[] Marcadores = { 1, 2, "ESCRIBE AQUÍ EL NOMBRE DEL ALUMNO", 2, 2, "ESCRIBE AQUÍ LA CLAVE DEL ALUMNO",
        2, 3, "ESCRIBE AQUÍ LA CURP", 3, 2, "ESCRIBE AQUÍ LA DESCRIPCIÓN DEL GRADO", 4, 2, "ESCRIBE AQUÍ EL NOMBRE SU LICENCIATURA",
        5, 2, "ESCRIBE AQUÍ EL NÚMERO DE LA CÉDULA PROFESIONAL", 7, 2, "FACULTAD DEL HÁBITAT", 8, 2, "ESCRIBE AQUÍ LA DESCRIPCIÓN DEL ESTUDIO",
        8, 3, "XXXX – XXXX", 9, 2, "SAN LUIS POTOSÍ", 10, 2, "ESCRIBE AQUÍ LA FECHA DEL EXAMEN", 12, 2, "DÍA", 12, 3, "MES", 12, 4, "AÑO",
        14, 2, "ESCRIBE AQUÍ AL JEFE DE DIV. SERV. ESC.", 14, 3, "ESCRIBE AQUÍ AL SEC. GENERAL DE LA JALVIVIO" };

    /// <summary>
    /// Each item is a triple (row, column, expected text). Row and column must be boxed ints, or
    /// the casts throw.
    /// </summary>
    static void Verifica(Table tabla, params object[] celdas)
    {
        for (int i = 0; i < celdas.Length; i += 3)
            Assert.Equal(celdas[i + 2], tabla.Cell((int)celdas[i], (int)celdas[i + 1]).Range.Text);
    }

    [Fact]
    public void LlenaElCertificadoDeUnAlumnoCompleto()
    {
        Table tabla = Genera(@"
INSERT INTO alumno VALUES (1001, 'JUAN', 'PÉREZ', 'LÓPEZ', 'm', 'pelj900101hsprpn09');
INSERT INTO carrera VALUES ('MARQ', 'Maestría en Arquitectura', NULL, NULL), ('LARQ', NULL, 'Arquitecto', 'Arquitecta');
INSERT INTO alumno_carrera VALUES (1001, 'MARQ');
INSERT INTO licenciatura_alumno VALUES (1001, 'LARQ');
INSERT INTO cedula_profesional VALUES (1001, '7654321');
INSERT INTO ciclo_cursado VALUES (1001, 'MARQ', 1, '2016-2017'), (1001, 'MARQ', 1, '2015-2016'), (1001, 'MARQ', 2, '2018-2019');
INSERT INTO examen VALUES (1001, 'MARQ', 1, '2017-06-15');
INSERT INTO funcionario VALUES ('JEFE DE LA DIVISION DE SERVICIOS ESCOLARES', 'LIC.', 'ANA', 'RUIZ', 'SOTO', " + Hoy + @"),
  ('JEFE DE LA DIVISION DE SERVICIOS ESCOLARES', 'ING.', 'EX', 'JEFE', 'X', '2000-01-01', CURRENT_DATE - 2),
  ('SECRETARIO GENERAL DE LA JALVIVIO', 'ARQ.', 'LUIS', 'MORA', 'DÍAZ', " + Hoy + @"),
  ('SECRETARIO GENERAL DE LA JALVIVIO', 'DR.', 'EX', 'SECRETARIO', 'X', '2000-01-01', CURRENT_DATE - 2);", 1001, "MARQ");
        // 'm' selects the masculine title and the lowercase CURP is expected in capitals. The
        // grade name is split into "MAESTRÍA" and "EN ARQUITECTURA". Plan 2's cycle is excluded,
        // giving 2015 from the first plan-1 cycle and 2017 from the last. Expired officials are
        // skipped.
        Verifica(tabla, 1, 2, "JUAN PÉREZ LÓPEZ", 2, 2, "1001", 2, 3, "PELJ900101HSPRPN09", 3, 2, "MAESTRÍA",
            4, 2, "ARQUITECTO", 5, 2, "7654321", 7, 2, "FACULTAD DEL HÁBITAT", 8, 2, "EN ARQUITECTURA", 8, 3, "2015 - 2017",
            9, 2, "SAN LUIS POTOSÍ", 10, 2, new DateTime(2017, 6, 15).ToShortDateString(),
            12, 2, DateTime.Now.Day.ToString(), 12, 3, new CultureInfo("es-MX").DateTimeFormat.GetMonthName(DateTime.Now.Month).ToUpper(),
            12, 4, DateTime.Now.Year.ToString(), 14, 2, "LIC. ANA RUIZ SOTO", 14, 3, "ARQ. LUIS MORA DÍAZ");
    }

    [Fact]
    public void LosRegistrosQueFaltanConservanSusMarcadores()
    {
        Table tabla = Genera(@"
INSERT INTO alumno VALUES (2001, 'ANA', 'GÓMEZ', 'RÍOS', ' f ', 'GORA900101MSPMSN01');
INSERT INTO carrera VALUES ('EVIV', 'Especialidad en Vivienda', NULL, NULL), ('LARQ', NULL, 'Arquitecto', 'Arquitecta');
INSERT INTO alumno_carrera VALUES (2001, 'EVIV');
INSERT INTO licenciatura_alumno VALUES (2001, 'LARQ');", 2001, "EVIV");
        // ' f ' with spaces and lowercase still gives the feminine title. Marcadores[17], [32],
        // [44] and [47] are the markers of cells 5,2, 10,2, 14,2 and 14,3 (text sits at 3k+2 for
        // triple k). With no cycles, cell 8,3 keeps its dashed marker.
        Verifica(tabla, 4, 2, "ARQUITECTA", 3, 2, "ESPECIALIDAD", 8, 2, "EN VIVIENDA", 5, 2, Marcadores[17], 8, 3, "XXXX – XXXX",
            10, 2, Marcadores[32], 14, 2, Marcadores[44], 14, 3, Marcadores[47]);
    }

    [Fact]
    public void LosValoresEnBlancoYElNombreLargoDelPosgrado()
    {
        Table tabla = Genera(@"
INSERT INTO alumno VALUES (3001, 'LUIS', 'MORA', 'DÍAZ', 'M', '  ');
INSERT INTO carrera VALUES ('MCH', 'Maestría en Ciencias del Hábitat con Orientación Terminal en Diseño Urbano', NULL, NULL);
INSERT INTO alumno_carrera VALUES (3001, 'MCH');
INSERT INTO licenciatura_alumno VALUES (3001, 'MCH');
INSERT INTO cedula_profesional VALUES (3001, ' ');", 3001, "MCH");
        // Whitespace-only CURP and cédula count as missing, and the long postgraduate name is
        // expected split and abbreviated.
        Verifica(tabla, 2, 3, "ESCRIBE AQUÍ LA CURP", 5, 2, Marcadores[17], 3, 2, "MAESTRÍA EN CIENCIAS DEL HÁBITAT",
            8, 2, "EN CIENCIAS DEL HAB. C. ORI. TERMIN.  EN DISEÑO URBANO");
    }

    [Fact]
    public void AlumnoOPosgradoDesconocidos()
    {
        // With an empty database, every cell keeps its marker.
        Verifica(Genera("", 4001, "MARQ"), Marcadores);
        Table tabla = Genera(@"
INSERT INTO alumno VALUES (4001, 'EVA', 'LARA', 'CANO', 'F', 'LACE900101MSPRNV02');
INSERT INTO carrera VALUES ('MARQ', 'Maestría en Arquitectura', NULL, NULL);
INSERT INTO alumno_carrera VALUES (4001, 'MARQ');
INSERT INTO licenciatura_alumno VALUES (4001, 'MARQ');
INSERT INTO ciclo_cursado VALUES (4001, 'MARQ', 1, '2015-2016');", 4001, "EVIV");
        // The student exists but is not enrolled in EVIV, so only name, key and CURP change.
        Verifica(tabla, 1, 2, "EVA LARA CANO", 2, 2, "4001", 2, 3, "LACE900101MSPRNV02");
        // Skip(9) drops the first three triples, so every remaining cell must still show its
        // marker.
        Verifica(tabla, Marcadores.Skip(9).ToArray());
    }
}
