/*
 * Fills a postgraduate certificate in Word for one student and then closes the form. On load, each
 * table adapter is pointed at the connection string given to the constructor. Then the template is
 * opened read-only in a visible Word instance, and cells of the document's first table are
 * overwritten: first with prompt text, then with values queried by the student key, career key and
 * plan key. The steps must run in that order, since queries need the connection string and filling
 * needs oDoc. Nothing here closes the document or quits Word, so it stays open after the form
 * closes.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using System.IO;

namespace Certificado_EstudiosPosgrado
{
    public partial class FormCertificado_EstudiosPosgrado : Form
    {
        /// <summary>
        /// Set once in the constructor. The connection string goes to every adapter, and the three
        /// keys filter the queries in llenaConstancia. GENERACION is stored but not read in this
        /// class.
        /// </summary>
        private string CADENA_CONEXION = "";
        private decimal CLAVE_UNICA=0;
        private decimal GENERACION = 0;
        private string CLAVE_CARRERA = "";
        private decimal CLAVE_PLAN_ESTUDIOS = 0;

        /// <summary>
        /// Passed by reference for every optional argument of Documents.Open that is left at Word's
        /// default.
        /// </summary>
        private object oMissing = System.Reflection.Missing.Value;
        private object oEndOfDoc = "\\endofdoc";
        /// <summary>
        /// Assigned by cargaPlantilla and read by llenaConstancia, which must run after it or
        /// Tables[1] is read on null.
        /// </summary>
        private Microsoft.Office.Interop.Word._Document oDoc;


        /// <summary>
        /// InitializeComponent runs first so the adapters exist before Load uses them; the stored
        /// values are only used later, from the Load handler.
        /// </summary>
        public FormCertificado_EstudiosPosgrado(string cadena_conexion, decimal clave_unica, decimal generacion, string clave_carrera, decimal clave_plan_estudios)
        {
            InitializeComponent();

            CADENA_CONEXION = cadena_conexion;
            CLAVE_UNICA = clave_unica;
            GENERACION = generacion;
            CLAVE_CARRERA = clave_carrera;
            CLAVE_PLAN_ESTUDIOS = clave_plan_estudios;

        }

        /// <summary>
        /// The form does all its work during Load and closes itself right away. The visible result
        /// is the Word document, not this window.
        /// </summary>
        private void FormCertificado_EstudiosPosgrado_Load(object sender, EventArgs e)
        {
            cambiaCadenasDeConexion();
            cargaPlantilla();
            llenaConstancia();
            this.Close();
        }

        /// <summary>
        /// Each adapter has its own Connection, so each is reassigned. Any adapter left out would
        /// keep its designer connection string and query a different database.
        /// </summary>
        private void cambiaCadenasDeConexion()
        {
            datosGeneralesAlumnoTableAdapter.Connection.ConnectionString = CADENA_CONEXION;
            nuevoGradoAdquiridoTableAdapter.Connection.ConnectionString = CADENA_CONEXION;
            datosLicenciaturaTableAdapter.Connection.ConnectionString = CADENA_CONEXION;
            cedulaProfesionalTableAdapter.Connection.ConnectionString = CADENA_CONEXION;
            fechaExamenTableAdapter.Connection.ConnectionString = CADENA_CONEXION;
            jefeDeLaDivisionDeServiciosEscolaresTableAdapter.Connection.ConnectionString = CADENA_CONEXION;
            secretarioGeneralDeLaJALVIVIOTableAdapter.Connection.ConnectionString = CADENA_CONEXION;
            ciclosEscolaresTableAdapter.Connection.ConnectionString = CADENA_CONEXION;
        }
        private void cargaPlantilla()
        {
            Microsoft.Office.Interop.Word._Application oWord = null;
            // Starts a new Word process rather than attaching to one that is running; Visible
            // makes its window appear.
            oWord = new Microsoft.Office.Interop.Word.ApplicationClass();
            oWord.Visible = true;

            object oSoloLectura = true;
            // Resolved against the process's current working directory, not the executable's
            // folder, so launching from elsewhere changes which file Word is asked to open.
            object oRutaPlantilla = System.IO.Directory.GetCurrentDirectory() + "\\CERTIFICADO_ESTUDIOS_POSGRADO.docx";
            // The third positional argument is Word's ReadOnly flag, so the template itself cannot
            // be overwritten by a plain save.
            oDoc = oWord.Documents.Open(ref oRutaPlantilla,
                                    ref oMissing, ref oSoloLectura, ref oMissing,
                                    ref oMissing, ref oMissing,
                                    ref oMissing, ref oMissing,
                                    ref oMissing, ref oMissing,
                                    ref oMissing, ref oMissing,
                                    ref oMissing, ref oMissing,
                                    ref oMissing, ref oMissing);
        }

        private void llenaConstancia()
        {
            // Word collections and Cell(row, column) are 1-based. Every cell is first set to a
            // prompt, so any cell that the nested lookups below do not reach keeps a prompt
            // instead of template text.
            Table tablaCuerpoCertificado = oDoc.Tables[1];
            tablaCuerpoCertificado.Cell(1, 2).Range.Text = "ESCRIBE AQUÍ EL NOMBRE DEL ALUMNO";
            tablaCuerpoCertificado.Cell(2, 2).Range.Text = "ESCRIBE AQUÍ LA CLAVE DEL ALUMNO";
            tablaCuerpoCertificado.Cell(2, 3).Range.Text = "ESCRIBE AQUÍ LA CURP";
            tablaCuerpoCertificado.Cell(3, 2).Range.Text = "ESCRIBE AQUÍ LA DESCRIPCIÓN DEL GRADO";
            tablaCuerpoCertificado.Cell(4, 2).Range.Text = "ESCRIBE AQUÍ EL NOMBRE SU LICENCIATURA";
            tablaCuerpoCertificado.Cell(5, 2).Range.Text = "ESCRIBE AQUÍ EL NÚMERO DE LA CÉDULA PROFESIONAL";
            tablaCuerpoCertificado.Cell(7, 2).Range.Text = "FACULTAD DEL HÁBITAT";
            tablaCuerpoCertificado.Cell(8, 2).Range.Text = "ESCRIBE AQUÍ LA DESCRIPCIÓN DEL ESTUDIO";
            tablaCuerpoCertificado.Cell(8, 3).Range.Text = "XXXX – XXXX";
            tablaCuerpoCertificado.Cell(9, 2).Range.Text = "SAN LUIS POTOSÍ";
            tablaCuerpoCertificado.Cell(10, 2).Range.Text = "ESCRIBE AQUÍ LA FECHA DEL EXAMEN";
            tablaCuerpoCertificado.Cell(12, 2).Range.Text = "DÍA";
            tablaCuerpoCertificado.Cell(12, 3).Range.Text = "MES";
            tablaCuerpoCertificado.Cell(12, 4).Range.Text = "AÑO";
            tablaCuerpoCertificado.Cell(14, 2).Range.Text =  "ESCRIBE AQUÍ AL JEFE DE DIV. SERV. ESC.";
            tablaCuerpoCertificado.Cell(14, 3).Range.Text = "ESCRIBE AQUÍ AL SEC. GENERAL DE LA JALVIVIO";



            //AREA DE LLENADO DINAMICO
            //NOMBRE DEL ALUMNO
            DataTable dtDatosGeneralesAlumno = datosGeneralesAlumnoTableAdapter.GetData(CLAVE_UNICA);
            // With no student row, the whole document keeps its prompts; every later lookup is
            // nested inside this check.
            if (dtDatosGeneralesAlumno.Rows.Count > 0)
            {
                // Joined with single spaces and not trimmed, so an empty surname leaves a trailing
                // or doubled space.
                tablaCuerpoCertificado.Cell(1, 2).Range.Text = dtDatosGeneralesAlumno.Rows[0]["nombre"].ToString() + " " + dtDatosGeneralesAlumno.Rows[0]["apellido_paterno"].ToString() + " " + dtDatosGeneralesAlumno.Rows[0]["apellido_materno"].ToString();

                //CLAVE DEL ALUMNO
                tablaCuerpoCertificado.Cell(2, 2).Range.Text = dtDatosGeneralesAlumno.Rows[0]["clave_unica"].ToString();

                //SEXO DEL ALUMNO
                String sexoAlumno = dtDatosGeneralesAlumno.Rows[0]["sexo"].ToString().Trim().ToUpper();

                //CURP DEL ALUMNO
                if (dtDatosGeneralesAlumno.Rows[0]["curp"].ToString().Trim() != "")
                    tablaCuerpoCertificado.Cell(2, 3).Range.Text = dtDatosGeneralesAlumno.Rows[0]["curp"].ToString().Trim().ToUpper();
                else
                    tablaCuerpoCertificado.Cell(2, 3).Range.Text = "ESCRIBE AQUÍ LA CURP";

                //NUEVO GRADO ADQUIRIDO
                DataTable dtNuevoGradoAdquirido = nuevoGradoAdquiridoTableAdapter.GetData(CLAVE_UNICA,CLAVE_CARRERA);
                // Licentiate, professional licence, school cycles, exam date, issue date and both
                // signers are filled only when a degree row exists for this student and career.
                // Otherwise their prompts remain, including DÍA, MES and AÑO.
                if (dtNuevoGradoAdquirido.Rows.Count > 0)
                {
                    // Both helpers test the same substrings in the same order, so a name that
                    // matches no branch leaves prompt text in both cells.
                    tablaCuerpoCertificado.Cell(3, 2).Range.Text = formateaGradoAdquirido(dtNuevoGradoAdquirido.Rows[0]["nombre"].ToString().Trim().ToUpper());
                    // The same upper-cased degree name is split between the degree cell
                    // (formateaGradoAdquirido) and the study-description cell (formateaDescEstudio).
                    tablaCuerpoCertificado.Cell(8, 2).Range.Text = formateaDescEstudio(dtNuevoGradoAdquirido.Rows[0]["nombre"].ToString().Trim().ToUpper());


                    //DATOS DE LA LICENCIATURA CUANDO EGRESO                
                    DataTable dtDatosLicenciatura= datosLicenciaturaTableAdapter.GetData(CLAVE_UNICA);
                    // Without a licentiate row, cells (4,2) and (5,2) keep their prompts; the
                    // licence lookup only happens inside this branch.
                    if (dtDatosLicenciatura.Rows.Count > 0)
                    {
                        // Only an exact "F" after trimming and upper-casing selects the feminine
                        // title. Any other value, including an empty one, gives the masculine
                        // title.
                        tablaCuerpoCertificado.Cell(4, 2).Range.Text =sexoAlumno =="F" ? 
                            dtDatosLicenciatura.Rows[0]["titulo_femenino"].ToString().Trim().ToUpper():
                            dtDatosLicenciatura.Rows[0]["titulo_masculino"].ToString().Trim().ToUpper();

                        //CEDULA
                        DataTable dtCedulaProfesional = cedulaProfesionalTableAdapter.GetData(CLAVE_UNICA);
                        if (dtCedulaProfesional.Rows.Count > 0)
                        {
                            // Both a missing row and a blank number write the same prompt, so the
                            // two cases look alike in the document.
                            if (dtCedulaProfesional.Rows[0]["numero_cedula_profesional"].ToString().Trim() != "")
                                tablaCuerpoCertificado.Cell(5, 2).Range.Text = dtCedulaProfesional.Rows[0]["numero_cedula_profesional"].ToString().Trim().ToUpper();
                            else
                                tablaCuerpoCertificado.Cell(5, 2).Range.Text = "ESCRIBE AQUÍ EL NÚMERO DE LA CÉDULA PROFESIONAL";
                        }
                        else
                            tablaCuerpoCertificado.Cell(5, 2).Range.Text = "ESCRIBE AQUÍ EL NÚMERO DE LA CÉDULA PROFESIONAL";
                    }

                    //CICLOS ESCOLARES QUE CURSO
                    DataTable dtCiclosEscolares = ciclosEscolaresTableAdapter.GetData(CLAVE_UNICA,CLAVE_CARRERA,CLAVE_PLAN_ESTUDIOS);
                    if (dtCiclosEscolares.Rows.Count > 0)
                    {
                        // Takes the start year from the first row and the end year from the last,
                        // relying on the query's row order. Rows "2015-2016" and "2016-2017" give
                        // "2015 - 2017". A key without '-' makes Split(...)[1] throw
                        // IndexOutOfRangeException.
                        int ultimoRegistro = dtCiclosEscolares.Rows.Count - 1;
                        tablaCuerpoCertificado.Cell(8, 3).Range.Text = dtCiclosEscolares.Rows[0]["clave_ciclo_escolar"].ToString().Split('-')[0] + " - " + dtCiclosEscolares.Rows[ultimoRegistro]["clave_ciclo_escolar"].ToString().Split('-')[1];
                    }
                    else
                        tablaCuerpoCertificado.Cell(8, 3).Range.Text = "XXXX – XXXX";

                    

                    //DATOS DE FECHA DEL EXAMEN

                    DataTable dtFechaExamen = fechaExamenTableAdapter.GetData(CLAVE_UNICA,CLAVE_CARRERA,CLAVE_PLAN_ESTUDIOS);
                    if (dtFechaExamen.Rows.Count > 0)
                    {
                        // Keeps only the text before the first space, which drops the time part of
                        // the value's culture-dependent string form. Without a row, the prompt
                        // remains.
                        tablaCuerpoCertificado.Cell(10, 2).Range.Text = dtFechaExamen.Rows[0]["fecha_examen"].ToString().Split(' ')[0];
                    }

                    //FECHA EN QUE SE GENERA LA CONSTANCIA
                    tablaCuerpoCertificado.Cell(12, 2).Range.Text = DateTime.Now.Day.ToString();
                    tablaCuerpoCertificado.Cell(12, 3).Range.Text = obtenMes(DateTime.Now.Month);
                    tablaCuerpoCertificado.Cell(12, 4).Range.Text = DateTime.Now.Year.ToString();
                    
                   

                    //JEFE DE LA DIVISION DE SERVICIOS ESCOLARES
                    DataTable dtJefeDivisionServiciosEscolares = jefeDeLaDivisionDeServiciosEscolaresTableAdapter.GetData(DateTime.Now.Date);
                    if (dtJefeDivisionServiciosEscolares.Rows.Count > 0)
                    {
                        tablaCuerpoCertificado.Cell(14, 2).Range.Text = 
                            (dtJefeDivisionServiciosEscolares.Rows[0]["abreviatura"].ToString() + " "+ 
                            dtJefeDivisionServiciosEscolares.Rows[0]["nombre"].ToString() + " "+ 
                            dtJefeDivisionServiciosEscolares.Rows[0]["apellido_paterno"].ToString() +" "+ 
                            dtJefeDivisionServiciosEscolares.Rows[0]["apellido_materno"].ToString()).Trim();
                    }


                    //SECRETARIO GENERAL DE LA JALVIVIO
                    DataTable dtSecretarioGeneralJalvivio = secretarioGeneralDeLaJALVIVIOTableAdapter.GetData(DateTime.Now.Date);
                    if (dtSecretarioGeneralJalvivio.Rows.Count > 0)
                    {
                        tablaCuerpoCertificado.Cell(14, 3).Range.Text =
                            (dtSecretarioGeneralJalvivio.Rows[0]["abreviatura"].ToString()+ " " + 
                            dtSecretarioGeneralJalvivio.Rows[0]["nombre"].ToString()+ " " + 
                            dtSecretarioGeneralJalvivio.Rows[0]["apellido_paterno"].ToString() + " " + 
                            dtSecretarioGeneralJalvivio.Rows[0]["apellido_materno"].ToString()).Trim();
                    }




                }
            }
        }

        /// <summary>
        /// Maps 1 through 12 to Spanish month names and returns an empty string for any other
        /// number. DateTime.Month always falls in range.
        /// </summary>
        private string obtenMes(int mes)
        {
            if (mes == 1)
                return "ENERO";
            if (mes == 2)
                return "FEBRERO";
            if (mes == 3)
                return "MARZO";
            if (mes == 4)
                return "ABRIL";
            if (mes == 5)
                return "MAYO";
            if (mes == 6)
                return "JUNIO";
            if (mes == 7)
                return "JULIO";
            if (mes == 8)
                return "AGOSTO";
            if (mes == 9)
                return "SEPTIEMBRE";
            if (mes == 10)
                return "OCTUBRE";
            if (mes == 11)
                return "NOVIEMBRE";
            if (mes == 12)
                return "DICIEMBRE";
            return "";
        }
        /// <summary>
        /// Expects an upper-cased name because Contains and Replace are case-sensitive ordinal
        /// matches, accents included. If a name contains "MAESTRÍA EN CIENCIAS" but not the full
        /// longer phrase, Replace changes nothing and the whole name is returned. For "MAESTRÍA EN
        /// X" the result is "EN X".
        /// </summary>
        private string formateaDescEstudio(string carrera)
        {
            if (carrera.Contains("MAESTRÍA EN CIENCIAS"))
                return carrera.Replace("MAESTRÍA EN CIENCIAS DEL HÁBITAT CON ORIENTACIÓN TERMINAL", "EN CIENCIAS DEL HAB. C. ORI. TERMIN. ").Trim();
            else
            {
                if (carrera.Contains("MAESTRÍA"))
                    return carrera.Replace("MAESTRÍA","").Trim();
                else
                {
                    if (carrera.Contains("ESPECIALIDAD"))
                        return carrera.Replace("ESPECIALIDAD", "").Trim();
                }
            }
            return "ESCRIBE AQUÍ LA DESCRIPCIÓN DEL ESTUDIO";
        }

        /// <summary>
        /// The longer test must come first because any "MAESTRÍA EN CIENCIAS" name also contains
        /// "MAESTRÍA"; swapping the order would make it return just "MAESTRÍA".
        /// </summary>
        private string formateaGradoAdquirido(string carrera)
        {
            if (carrera.Contains("MAESTRÍA EN CIENCIAS"))
                return "MAESTRÍA EN CIENCIAS DEL HÁBITAT";
            else
            {
                if (carrera.Contains("MAESTRÍA"))
                    return "MAESTRÍA";
                else
                {
                    if (carrera.Contains("ESPECIALIDAD"))
                        return "ESPECIALIDAD";
                }
            }
            return  "ESCRIBE AQUÍ LA DESCRIPCIÓN DEL GRADO";
        }
    }
}
