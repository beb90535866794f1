// Sustituto de Word: Word no puede correr aquí. Solo lo que llaman cargaPlantilla y llenaConstancia.
// Open lee el .docx; cada cambio de Range.Text escribe el documento como queda en una copia
// junto al archivo abierto, con ".abierto" antes de ".docx"; la plantilla nunca se escribe.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Word
{
    public interface _Application
    {
        bool Visible { get; set; }
        Documents Documents { get; }
    }

    public class ApplicationClass : _Application
    {
        public bool Visible { get; set; }
        public Documents Documents { get; } = new Documents();
    }

    public class Documents
    {
        /// <summary>
        /// Every argument except FileName is ignored here and the file is only read, whereas Word
        /// honors options such as ReadOnly and Visible.
        /// </summary>
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly,
            ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate,
            ref object Revert, ref object WritePasswordDocument, ref object WritePasswordTemplate,
            ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
            ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            return new Document((string)FileName);
        }
    }

    public interface _Document
    {
        Tables Tables { get; }
    }

    public class Document : _Document
    {
        internal static readonly XNamespace w = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
        private readonly string ruta;
        private readonly XDocument xml;

        internal Document(string ruta)
        {
            this.ruta = ruta;
            using (var zip = new ZipArchive(File.OpenRead(ruta)))
            using (var contenido = zip.GetEntry("word/document.xml").Open())
                xml = XDocument.Load(contenido);
            Tables = new Tables(this);
        }

        public Tables Tables { get; }

        internal IEnumerable<XElement> Tablas => xml.Descendants(w + "tbl");

        internal void Guarda()
        {
            string copia = Path.ChangeExtension(ruta, ".abierto.docx");
            File.Copy(ruta, copia, true);
            using (var zip = new ZipArchive(File.Open(copia, FileMode.Open), ZipArchiveMode.Update))
            {
                zip.GetEntry("word/document.xml").Delete();
                using (var contenido = zip.CreateEntry("word/document.xml").Open())
                    xml.Save(contenido);
            }
        }
    }

    public class Tables
    {
        private readonly Document documento;

        internal Tables(Document documento)
        {
            this.documento = documento;
        }

        public Table this[int Index] => new Table(documento, documento.Tablas.ElementAt(Index - 1));
    }

    public class Table
    {
        private readonly Document documento;
        private readonly XElement tabla;

        internal Table(Document documento, XElement tabla)
        {
            this.documento = documento;
            this.tabla = tabla;
        }

        public Cell Cell(int Row, int Column)
        {
            XElement celda = tabla.Elements(Document.w + "tr").ElementAt(Row - 1).Elements(Document.w + "tc").ElementAt(Column - 1);
            return new Cell { Range = new Range(documento, celda) };
        }
    }

    public class Cell
    {
        public Range Range { get; internal set; }
    }

    public class Range
    {
        private readonly Document documento;
        private readonly XElement celda;

        internal Range(Document documento, XElement celda)
        {
            this.documento = documento;
            this.celda = celda;
        }

        public string Text
        {
            // Returns only the text runs, whereas a Word cell's Range.Text ends with a carriage
            // return and a bell character marking the end of the cell.
            get { return string.Concat(celda.Descendants(Document.w + "t").Select(t => t.Value)); }
            set
            {
                var w = Document.w;
                celda.Elements(w + "p").Remove();
                celda.Add(new XElement(w + "p", new XElement(w + "r", new XElement(w + "t", new XAttribute(XNamespace.Xml + "space", "preserve"), value))));
                // Word keeps edits in memory until the document is saved, while this stub rewrites
                // the whole copy on every assignment.
                documento.Guarda();
            }
        }
    }
}
