/*
 * Declares an untyped DataSet holding eight named, column-less tables, plus eight table adapters
 * that each run one parameterized PostgreSQL query through the shared Consulta helper. GetData
 * returns a new DataTable and does not fill the DataSet's tables. Each adapter has its own
 * connection, which starts with no connection string, so that string must be set before GetData is
 * called.
 */
using System.Data;
using Npgsql;

namespace Certificado_EstudiosPosgrado
{
    /// <summary>
    /// Solo las tablas que nombran los DataMember de los BindingSource del formulario.
    /// </summary>
    public class escolarDataSet : DataSet
    {
        public escolarDataSet()
        {
            // Tables.Add(name) creates each table empty and without columns. Repeating a name
            // would throw DuplicateNameException.
            foreach (string tabla in new[] { "DatosGeneralesAlumno", "NuevoGradoAdquirido", "DatosLicenciatura", "CedulaProfesional",
                "FechaExamen", "JefeDeLaDivisionDeServiciosEscolares", "SecretarioGeneralDeLaJALVIVIO", "CiclosEscolares" })
                Tables.Add(tabla);
        }
    }
}

namespace Certificado_EstudiosPosgrado.escolarDataSetTableAdapters
{
    /// <summary>
    /// Lo que comparten los ocho TableAdapter: su conexión y una consulta con parámetros @p0, @p1...
    /// </summary>
    public abstract class EscolarTableAdapter
    {
        public bool ClearBeforeFill { get; set; }
        /// <summary>
        /// The data adapter's Fill opens this connection when it is closed and closes it again
        /// afterwards, so callers need not open it.
        /// </summary>
        public NpgsqlConnection Connection { get; } = new NpgsqlConnection();

        /// <summary>Quien ocupa el puesto @p0 en la fecha @p1.</summary>
        protected const string Funcionario = "SELECT abreviatura, nombre, apellido_paterno, apellido_materno FROM funcionario WHERE puesto = @p0 AND @p1 BETWEEN fecha_inicio AND fecha_fin";

        /// <summary>
        /// Parameters are named by position: GetData(1001, "MARQ") binds p0 = 1001 and p1 = "MARQ".
        /// AddWithValue infers each type from the CLR value (decimal, string or DateTime). When no
        /// row matches, the result is an empty table with columns, not null.
        /// </summary>
        protected DataTable Consulta(string sql, params object[] parametros)
        {
            using (var comando = new NpgsqlCommand(sql, Connection))
            {
                for (int i = 0; i < parametros.Length; i++)
                    comando.Parameters.AddWithValue("p" + i, parametros[i]);
                var tabla = new DataTable();
                new NpgsqlDataAdapter(comando).Fill(tabla);
                return tabla;
            }
        }
    }

    public class DatosGeneralesAlumnoTableAdapter : EscolarTableAdapter
    {
        public DataTable GetData(decimal clave_unica) => Consulta(
            "SELECT clave_unica, nombre, apellido_paterno, apellido_materno, sexo, curp FROM alumno WHERE clave_unica = @p0", clave_unica);
    }

    public class NuevoGradoAdquiridoTableAdapter : EscolarTableAdapter
    {
        /// <summary>
        /// Gives a row only when the student is enrolled in that career; otherwise the table is
        /// empty.
        /// </summary>
        public DataTable GetData(decimal clave_unica, string clave_carrera) => Consulta(
            "SELECT c.nombre FROM alumno_carrera a JOIN carrera c ON c.clave_carrera = a.clave_carrera WHERE a.clave_unica = @p0 AND a.clave_carrera = @p1",
            clave_unica, clave_carrera);
    }

    public class DatosLicenciaturaTableAdapter : EscolarTableAdapter
    {
        /// <summary>
        /// Both titles are returned, so the caller picks one by sex. A student with several
        /// undergraduate careers yields several rows.
        /// </summary>
        public DataTable GetData(decimal clave_unica) => Consulta(
            "SELECT c.titulo_masculino, c.titulo_femenino FROM licenciatura_alumno l JOIN carrera c ON c.clave_carrera = l.clave_carrera WHERE l.clave_unica = @p0",
            clave_unica);
    }

    public class CedulaProfesionalTableAdapter : EscolarTableAdapter
    {
        public DataTable GetData(decimal clave_unica) => Consulta(
            "SELECT numero_cedula_profesional FROM cedula_profesional WHERE clave_unica = @p0", clave_unica);
    }

    public class CiclosEscolaresTableAdapter : EscolarTableAdapter
    {
        /// <summary>
        /// Rows are sorted as text by cycle key, so '2015-2016' comes before '2016-2017' whatever
        /// the insert order.
        /// </summary>
        public DataTable GetData(decimal clave_unica, string clave_carrera, decimal clave_plan_estudios) => Consulta(
            "SELECT clave_ciclo_escolar FROM ciclo_cursado WHERE clave_unica = @p0 AND clave_carrera = @p1 AND clave_plan_estudios = @p2 ORDER BY clave_ciclo_escolar",
            clave_unica, clave_carrera, clave_plan_estudios);
    }

    public class FechaExamenTableAdapter : EscolarTableAdapter
    {
        public DataTable GetData(decimal clave_unica, string clave_carrera, decimal clave_plan_estudios) => Consulta(
            "SELECT fecha_examen FROM examen WHERE clave_unica = @p0 AND clave_carrera = @p1 AND clave_plan_estudios = @p2",
            clave_unica, clave_carrera, clave_plan_estudios);
    }

    public class JefeDeLaDivisionDeServiciosEscolaresTableAdapter : EscolarTableAdapter
    {
        /// <summary>
        /// BETWEEN is inclusive, so an official whose term starts or ends on the given date
        /// matches. Overlapping terms return several rows.
        /// </summary>
        public DataTable GetData(System.DateTime fecha) => Consulta(Funcionario, "JEFE DE LA DIVISION DE SERVICIOS ESCOLARES", fecha);
    }

    public class SecretarioGeneralDeLaJALVIVIOTableAdapter : EscolarTableAdapter
    {
        public DataTable GetData(System.DateTime fecha) => Consulta(Funcionario, "SECRETARIO GENERAL DE LA JALVIVIO", fecha);
    }
}
