using System.Windows.Forms;

namespace Certificado_EstudiosPosgrado
{
    public partial class FormCertificado_EstudiosPosgrado : Form
    {
        private System.ComponentModel.IContainer components = null;
        private escolarDataSet escolarDataSet;
        private BindingSource datosGeneralesAlumnoBindingSource;
        private escolarDataSetTableAdapters.DatosGeneralesAlumnoTableAdapter datosGeneralesAlumnoTableAdapter;
        private BindingSource nuevoGradoAdquiridoBindingSource;
        private escolarDataSetTableAdapters.NuevoGradoAdquiridoTableAdapter nuevoGradoAdquiridoTableAdapter;
        private BindingSource datosLicenciaturaBindingSource;
        private escolarDataSetTableAdapters.DatosLicenciaturaTableAdapter datosLicenciaturaTableAdapter;
        private BindingSource cedulaProfesionalBindingSource;
        private escolarDataSetTableAdapters.CedulaProfesionalTableAdapter cedulaProfesionalTableAdapter;
        private BindingSource fechaExamenBindingSource;
        private escolarDataSetTableAdapters.FechaExamenTableAdapter fechaExamenTableAdapter;
        private BindingSource jefeDeLaDivisionDeServiciosEscolaresBindingSource;
        private escolarDataSetTableAdapters.JefeDeLaDivisionDeServiciosEscolaresTableAdapter jefeDeLaDivisionDeServiciosEscolaresTableAdapter;
        private BindingSource secretarioGeneralDeLaJALVIVIOBindingSource;
        private escolarDataSetTableAdapters.SecretarioGeneralDeLaJALVIVIOTableAdapter secretarioGeneralDeLaJALVIVIOTableAdapter;
        private escolarDataSet escolarDataSet1;
        private BindingSource ciclosEscolaresBindingSource;
        private escolarDataSetTableAdapters.CiclosEscolaresTableAdapter ciclosEscolaresTableAdapter;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.escolarDataSet = new Certificado_EstudiosPosgrado.escolarDataSet();
            this.datosGeneralesAlumnoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.datosGeneralesAlumnoTableAdapter = new Certificado_EstudiosPosgrado.escolarDataSetTableAdapters.DatosGeneralesAlumnoTableAdapter();
            this.nuevoGradoAdquiridoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.nuevoGradoAdquiridoTableAdapter = new Certificado_EstudiosPosgrado.escolarDataSetTableAdapters.NuevoGradoAdquiridoTableAdapter();
            this.datosLicenciaturaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.datosLicenciaturaTableAdapter = new Certificado_EstudiosPosgrado.escolarDataSetTableAdapters.DatosLicenciaturaTableAdapter();
            this.cedulaProfesionalBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cedulaProfesionalTableAdapter = new Certificado_EstudiosPosgrado.escolarDataSetTableAdapters.CedulaProfesionalTableAdapter();
            this.fechaExamenBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.fechaExamenTableAdapter = new Certificado_EstudiosPosgrado.escolarDataSetTableAdapters.FechaExamenTableAdapter();
            this.jefeDeLaDivisionDeServiciosEscolaresBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.jefeDeLaDivisionDeServiciosEscolaresTableAdapter = new Certificado_EstudiosPosgrado.escolarDataSetTableAdapters.JefeDeLaDivisionDeServiciosEscolaresTableAdapter();
            this.secretarioGeneralDeLaJALVIVIOBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.secretarioGeneralDeLaJALVIVIOTableAdapter = new Certificado_EstudiosPosgrado.escolarDataSetTableAdapters.SecretarioGeneralDeLaJALVIVIOTableAdapter();
            this.escolarDataSet1 = new Certificado_EstudiosPosgrado.escolarDataSet();
            this.ciclosEscolaresBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ciclosEscolaresTableAdapter = new Certificado_EstudiosPosgrado.escolarDataSetTableAdapters.CiclosEscolaresTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.escolarDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datosGeneralesAlumnoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuevoGradoAdquiridoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datosLicenciaturaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cedulaProfesionalBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fechaExamenBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jefeDeLaDivisionDeServiciosEscolaresBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.secretarioGeneralDeLaJALVIVIOBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.escolarDataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ciclosEscolaresBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // escolarDataSet
            // 
            this.escolarDataSet.DataSetName = "escolarDataSet";
            this.escolarDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // datosGeneralesAlumnoBindingSource
            // 
            this.datosGeneralesAlumnoBindingSource.DataMember = "DatosGeneralesAlumno";
            this.datosGeneralesAlumnoBindingSource.DataSource = this.escolarDataSet;
            // 
            // datosGeneralesAlumnoTableAdapter
            // 
            this.datosGeneralesAlumnoTableAdapter.ClearBeforeFill = true;
            // 
            // nuevoGradoAdquiridoBindingSource
            // 
            this.nuevoGradoAdquiridoBindingSource.DataMember = "NuevoGradoAdquirido";
            this.nuevoGradoAdquiridoBindingSource.DataSource = this.escolarDataSet;
            // 
            // nuevoGradoAdquiridoTableAdapter
            // 
            this.nuevoGradoAdquiridoTableAdapter.ClearBeforeFill = true;
            // 
            // datosLicenciaturaBindingSource
            // 
            this.datosLicenciaturaBindingSource.DataMember = "DatosLicenciatura";
            this.datosLicenciaturaBindingSource.DataSource = this.escolarDataSet;
            // 
            // datosLicenciaturaTableAdapter
            // 
            this.datosLicenciaturaTableAdapter.ClearBeforeFill = true;
            // 
            // cedulaProfesionalBindingSource
            // 
            this.cedulaProfesionalBindingSource.DataMember = "CedulaProfesional";
            this.cedulaProfesionalBindingSource.DataSource = this.escolarDataSet;
            // 
            // cedulaProfesionalTableAdapter
            // 
            this.cedulaProfesionalTableAdapter.ClearBeforeFill = true;
            // 
            // fechaExamenBindingSource
            // 
            this.fechaExamenBindingSource.DataMember = "FechaExamen";
            this.fechaExamenBindingSource.DataSource = this.escolarDataSet;
            // 
            // fechaExamenTableAdapter
            // 
            this.fechaExamenTableAdapter.ClearBeforeFill = true;
            // 
            // jefeDeLaDivisionDeServiciosEscolaresBindingSource
            // 
            this.jefeDeLaDivisionDeServiciosEscolaresBindingSource.DataMember = "JefeDeLaDivisionDeServiciosEscolares";
            this.jefeDeLaDivisionDeServiciosEscolaresBindingSource.DataSource = this.escolarDataSet;
            // 
            // jefeDeLaDivisionDeServiciosEscolaresTableAdapter
            // 
            this.jefeDeLaDivisionDeServiciosEscolaresTableAdapter.ClearBeforeFill = true;
            // 
            // secretarioGeneralDeLaJALVIVIOBindingSource
            // 
            this.secretarioGeneralDeLaJALVIVIOBindingSource.DataMember = "SecretarioGeneralDeLaJALVIVIO";
            this.secretarioGeneralDeLaJALVIVIOBindingSource.DataSource = this.escolarDataSet;
            // 
            // secretarioGeneralDeLaJALVIVIOTableAdapter
            // 
            this.secretarioGeneralDeLaJALVIVIOTableAdapter.ClearBeforeFill = true;
            // 
            // escolarDataSet1
            // 
            this.escolarDataSet1.DataSetName = "escolarDataSet";
            this.escolarDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ciclosEscolaresBindingSource
            // 
            this.ciclosEscolaresBindingSource.DataMember = "CiclosEscolares";
            this.ciclosEscolaresBindingSource.DataSource = this.escolarDataSet1;
            // 
            // ciclosEscolaresTableAdapter
            // 
            this.ciclosEscolaresTableAdapter.ClearBeforeFill = true;
            // 
            // FormCertificado_EstudiosPosgrado
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "FormCertificado_EstudiosPosgrado";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.FormCertificado_EstudiosPosgrado_Load);
            ((System.ComponentModel.ISupportInitialize)(this.escolarDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datosGeneralesAlumnoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuevoGradoAdquiridoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datosLicenciaturaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cedulaProfesionalBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fechaExamenBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jefeDeLaDivisionDeServiciosEscolaresBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.secretarioGeneralDeLaJALVIVIOBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.escolarDataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ciclosEscolaresBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
