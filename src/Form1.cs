/*
 * Windows Forms calculator that turns a frequency in MHz and an element count into Yagi antenna
 * dimensions in centimetres, then prints them. Form1_Load requires dbGain.txt in the working
 * directory and closes the form if it is missing. BtnHitung_Click fills RtbHasil with the
 * reflector and driven-element figures and DGV1 with one row per director, carrying running boom
 * and element totals in the double fields from row to row. It also refills LstPrinters, which is
 * the only place the printer list is loaded. BtnPrint_Click previews a PrintDocument whose
 * PD_PrintPage handler redraws the current RtbHasil lines and DGV1 rows, so printing reflects
 * whatever the last calculation left in those controls.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace AntennaYagi
{
    [DesignerGenerated]
    public class Form1 : Form
    {
        /// <summary>
        /// Each Form1 instance adds a weak reference to itself here in the constructor, under a
        /// lock on the list, so the list never keeps a closed form alive.
        /// </summary>
        private static List<WeakReference> __ENCList = new List<WeakReference>();

        /// <summary>
        /// Disposed together with the form in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        [AccessedThroughProperty("Label1")]
        private Label _Label1;

        [AccessedThroughProperty("Label2")]
        private Label _Label2;

        /// <summary>
        /// Frequency input in MHz: two decimal places, range 0.5 to 2000, default 145, as set in
        /// InitializeComponent.
        /// </summary>
        [AccessedThroughProperty("NFrekuensi")]
        private NumericUpDown _NFrekuensi;

        /// <summary>
        /// Total element count including reflector and driven element, range 3 to 45, default 7;
        /// the director row count is this value minus 2.
        /// </summary>
        [AccessedThroughProperty("NElemen")]
        private NumericUpDown _NElemen;

        [AccessedThroughProperty("BtnHitung")]
        private Button _BtnHitung;

        [AccessedThroughProperty("RtbHasil")]
        private RichTextBox _RtbHasil;

        [AccessedThroughProperty("DGV1")]
        private DataGridView _DGV1;

        [AccessedThroughProperty("Nomor")]
        private DataGridViewTextBoxColumn _Nomor;

        [AccessedThroughProperty("Panjang")]
        private DataGridViewTextBoxColumn _Panjang;

        [AccessedThroughProperty("Spasi")]
        private DataGridViewTextBoxColumn _Spasi;

        [AccessedThroughProperty("Boom")]
        private DataGridViewTextBoxColumn _Boom;

        [AccessedThroughProperty("Element_ttl")]
        private DataGridViewTextBoxColumn _Element_ttl;

        [AccessedThroughProperty("db_gain")]
        private DataGridViewTextBoxColumn _db_gain;
        [AccessedThroughProperty("LstPrinters")]
        private ListBox _LstPrinters;
        [AccessedThroughProperty("BtnPrint")]
        private Button _BtnPrint;
        [AccessedThroughProperty("PrintPreviewDialog1")]
        private PrintPreviewDialog _PrintPreviewDialog1;

        /// <summary>
        /// Wavelength in centimetres after the 0.95 velocity factor; at 145 MHz it is 29979.3 / 145
        /// × 0.95 ≈ 196.42.
        /// </summary>
        private double Lambda;

        /// <summary>
        /// Half of Lambda; it is printed as the driven/dipole length and is the base for the
        /// reflector and first director lengths.
        /// </summary>
        private double lambdaHalf;

        private double Velocity;

        private double Frekuensi;

        //Element 1 --> Reflektor
        private double RefLength;

        /// <summary>
        /// Not assigned by the shown code; the reflector spacing is computed inline as Lambda ×
        /// 0.21052.
        /// </summary>
        private double RefSpacing;

        //Element 2 --> Driven/Dipole | Aktif
        //Element 3 --> Director
        private double DirectorLength0;
        /// <summary>
        /// Length and spacing of the current director; the loop in BtnHitung_Click overwrites them
        /// with each new row's values, so every row is derived from the one before.
        /// </summary>
        private double DirectorSpacing0;

        //Element 4 dst.
        private double DirectorLength1;
        /// <summary>
        /// Next director's values, computed from the fields above as length × 0.99 and spacing ×
        /// 1.160005.
        /// </summary>
        private double DirectorSpacing1;

        //Boom
        private double BoomLength;
        //Panjang Element
        private double Elements;

        /// <summary>
        /// Gain text for the row being built; it is first loaded whole at startup, then replaced by
        /// a single line of dbGain.txt for each grid row.
        /// </summary>
        private string dbGain;

        private int CntDriver;
        [DebuggerNonUserCode]
        public Form1()
        {
            // The Load handler is attached before InitializeComponent runs; the control property
            // setters called from InitializeComponent wire the button and grid handlers.
            Load += Form1_Load;
            lock (__ENCList)
                __ENCList.Add(new WeakReference(this));
            InitializeComponent();
        }

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            // base.Dispose sits in finally so the form is still torn down if disposing the
            // component container throws.
            try
            {
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            Label1 = new Label();
            Label2 = new Label();
            NFrekuensi = new NumericUpDown();
            NElemen = new NumericUpDown();
            BtnHitung = new Button();
            RtbHasil = new RichTextBox();
            DGV1 = new DataGridView();
            Nomor = new DataGridViewTextBoxColumn();
            Panjang = new DataGridViewTextBoxColumn();
            Spasi = new DataGridViewTextBoxColumn();
            Boom = new DataGridViewTextBoxColumn();
            Element_ttl = new DataGridViewTextBoxColumn();
            db_gain = new DataGridViewTextBoxColumn();
            LstPrinters = new ListBox();
            BtnPrint = new Button();
            PrintPreviewDialog1 = new PrintPreviewDialog();
            ((System.ComponentModel.ISupportInitialize)NFrekuensi).BeginInit();
            ((System.ComponentModel.ISupportInitialize)NElemen).BeginInit();
            ((System.ComponentModel.ISupportInitialize)DGV1).BeginInit();
            SuspendLayout();
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            Label1.Location = new Point(51, 9);
            Label1.Name = "Label1";
            Label1.Size = new Size(126, 20);
            Label1.TabIndex = 0;
            Label1.Text = "Frekuensi (MHz)";
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            Label2.Location = new Point(51, 42);
            Label2.Name = "Label2";
            Label2.Size = new Size(118, 20);
            Label2.TabIndex = 1;
            Label2.Text = "Jumlah Elemen";
            // 
            // NFrekuensi
            // 
            NFrekuensi.DecimalPlaces = 2;
            NFrekuensi.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            NFrekuensi.Location = new Point(220, 7);
            NFrekuensi.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            NFrekuensi.Minimum = new decimal(new int[] { 5, 0, 0, 65536 });
            NFrekuensi.Name = "NFrekuensi";
            NFrekuensi.Size = new Size(120, 26);
            NFrekuensi.TabIndex = 2;
            NFrekuensi.Value = new decimal(new int[] { 145, 0, 0, 0 });
            // 
            // NElemen
            // 
            NElemen.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            NElemen.Location = new Point(220, 40);
            NElemen.Maximum = new decimal(new int[] { 45, 0, 0, 0 });
            NElemen.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            NElemen.Name = "NElemen";
            NElemen.Size = new Size(120, 26);
            NElemen.TabIndex = 3;
            NElemen.Value = new decimal(new int[] { 7, 0, 0, 0 });
            // 
            // BtnHitung
            // 
            BtnHitung.Location = new Point(467, 42);
            BtnHitung.Name = "BtnHitung";
            BtnHitung.Size = new Size(75, 23);
            BtnHitung.TabIndex = 5;
            BtnHitung.Text = "Hitung";
            BtnHitung.UseVisualStyleBackColor = true;
            // 
            // RtbHasil
            // 
            RtbHasil.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            RtbHasil.Location = new Point(55, 72);
            RtbHasil.Name = "RtbHasil";
            RtbHasil.Size = new Size(487, 95);
            RtbHasil.TabIndex = 7;
            RtbHasil.Text = "";
            // 
            // DGV1
            // 
            DGV1.BorderStyle = BorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            DGV1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            DGV1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DGV1.Columns.AddRange(new DataGridViewColumn[] { Nomor, Panjang, Spasi, Boom, Element_ttl, db_gain });
            DGV1.Location = new Point(55, 173);
            DGV1.Name = "DGV1";
            DGV1.RowHeadersVisible = false;
            DGV1.RowTemplate.Height = 30;
            DGV1.Size = new Size(596, 471);
            DGV1.TabIndex = 8;
            // 
            // Nomor
            // 
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            Nomor.DefaultCellStyle = dataGridViewCellStyle2;
            Nomor.HeaderText = "Nomor Director";
            Nomor.Name = "Nomor";
            Nomor.ReadOnly = true;
            Nomor.Width = 75;
            // 
            // Panjang
            // 
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = null;
            Panjang.DefaultCellStyle = dataGridViewCellStyle3;
            Panjang.HeaderText = "Panjang Element";
            Panjang.Name = "Panjang";
            Panjang.ReadOnly = true;
            // 
            // Spasi
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            Spasi.DefaultCellStyle = dataGridViewCellStyle4;
            Spasi.HeaderText = "Spasi Element";
            Spasi.Name = "Spasi";
            Spasi.ReadOnly = true;
            // 
            // Boom
            // 
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            Boom.DefaultCellStyle = dataGridViewCellStyle5;
            Boom.HeaderText = "Panjang Boom";
            Boom.Name = "Boom";
            Boom.ReadOnly = true;
            // 
            // Element_ttl
            // 
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            Element_ttl.DefaultCellStyle = dataGridViewCellStyle6;
            Element_ttl.HeaderText = "Kebutuhan Elemen";
            Element_ttl.Name = "Element_ttl";
            Element_ttl.ReadOnly = true;
            // 
            // db_gain
            // 
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            db_gain.DefaultCellStyle = dataGridViewCellStyle7;
            db_gain.HeaderText = "db Gain";
            db_gain.Name = "db_gain";
            // 
            // LstPrinters
            // 
            LstPrinters.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            LstPrinters.FormattingEnabled = true;
            LstPrinters.ItemHeight = 17;
            LstPrinters.Location = new Point(684, 72);
            LstPrinters.Name = "LstPrinters";
            LstPrinters.Size = new Size(329, 72);
            LstPrinters.TabIndex = 166;
            // 
            // BtnPrint
            // 
            BtnPrint.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(0));
            BtnPrint.Location = new Point(930, 159);
            BtnPrint.Name = "BtnPrint";
            BtnPrint.Size = new Size(83, 32);
            BtnPrint.TabIndex = 167;
            BtnPrint.Text = "Print";
            BtnPrint.UseVisualStyleBackColor = true;
            // 
            // PrintPreviewDialog1
            // 
            PrintPreviewDialog1.AutoScrollMargin = new Size(0, 0);
            PrintPreviewDialog1.AutoScrollMinSize = new Size(0, 0);
            PrintPreviewDialog1.ClientSize = new Size(400, 300);
            PrintPreviewDialog1.Enabled = true;
            PrintPreviewDialog1.Icon = (Icon)resources.GetObject("PrintPreviewDialog1.Icon");
            PrintPreviewDialog1.Name = "PrintPreviewDialog1";
            PrintPreviewDialog1.Visible = false;
            // 
            // Form1
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1045, 656);
            Controls.Add(BtnPrint);
            Controls.Add(LstPrinters);
            Controls.Add(DGV1);
            Controls.Add(RtbHasil);
            Controls.Add(BtnHitung);
            Controls.Add(NElemen);
            Controls.Add(NFrekuensi);
            Controls.Add(Label2);
            Controls.Add(Label1);
            Name = "Form1";
            Text = "Jumlah Elemen";
            ((System.ComponentModel.ISupportInitialize)NFrekuensi).EndInit();
            ((System.ComponentModel.ISupportInitialize)NElemen).EndInit();
            ((System.ComponentModel.ISupportInitialize)DGV1).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        internal virtual Label Label1
        {
            [DebuggerNonUserCode]
            get
            {
                return _Label1;
            }
            // Synchronized makes each of these setters lock on the form instance while the backing
            // field is replaced.
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode]
            set
            {
                _Label1 = value;
            }
        }

        internal virtual Label Label2
        {
            [DebuggerNonUserCode]
            get
            {
                return _Label2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode]
            set
            {
                _Label2 = value;
            }
        }

        internal virtual NumericUpDown NFrekuensi
        {
            [DebuggerNonUserCode]
            get
            {
                return _NFrekuensi;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode]
            set
            {
                _NFrekuensi = value;
            }
        }

        internal virtual NumericUpDown NElemen
        {
            [DebuggerNonUserCode]
            get
            {
                return _NElemen;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode]
            set
            {
                _NElemen = value;
            }
        }

        internal virtual Button BtnHitung
        {
            [DebuggerNonUserCode]
            get
            {
                return _BtnHitung;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode]
            set
            {
                // Unsubscribing from the old button before storing the new one keeps exactly one
                // Click subscription, on whichever button the property currently holds.
                EventHandler eventHandler = BtnHitung_Click;
                if (_BtnHitung != null)
                {
                    _BtnHitung.Click -= eventHandler;
                }

                _BtnHitung = value;
                if (_BtnHitung != null)
                {
                    _BtnHitung.Click += eventHandler;
                }
            }
        }

        internal virtual RichTextBox RtbHasil
        {
            [DebuggerNonUserCode]
            get
            {
                return _RtbHasil;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode]
            set
            {
                _RtbHasil = value;
            }
        }

        internal virtual DataGridView DGV1
        {
            [DebuggerNonUserCode]
            get
            {
                return _DGV1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode]
            set
            {
                // Same detach-then-attach pattern as BtnHitung, for the grid's CellContentClick
                // event.
                DataGridViewCellEventHandler cellContentClick = DGV1_CellContentClick;
                if (_DGV1 != null)
                {
                    _DGV1.CellContentClick -= cellContentClick;
                }

                _DGV1 = value;
                if (_DGV1 != null)
                {
                    _DGV1.CellContentClick += cellContentClick;
                }
            }
        }

        internal virtual DataGridViewTextBoxColumn Nomor
        {
            [DebuggerNonUserCode]
            get
            {
                return _Nomor;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode]
            set
            {
                _Nomor = value;
            }
        }

        internal virtual DataGridViewTextBoxColumn Panjang
        {
            [DebuggerNonUserCode]
            get
            {
                return _Panjang;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode]
            set
            {
                _Panjang = value;
            }
        }

        internal virtual DataGridViewTextBoxColumn Spasi
        {
            [DebuggerNonUserCode]
            get
            {
                return _Spasi;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode]
            set
            {
                _Spasi = value;
            }
        }

        internal virtual DataGridViewTextBoxColumn Boom
        {
            [DebuggerNonUserCode]
            get
            {
                return _Boom;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode]
            set
            {
                _Boom = value;
            }
        }

        internal virtual DataGridViewTextBoxColumn Element_ttl
        {
            [DebuggerNonUserCode]
            get
            {
                return _Element_ttl;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode]
            set
            {
                _Element_ttl = value;
            }
        }

        internal virtual DataGridViewTextBoxColumn db_gain
        {
            [DebuggerNonUserCode]
            get
            {
                return _db_gain;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode]
            set
            {
                _db_gain = value;
            }
        }

        internal virtual ListBox LstPrinters
        {
            [DebuggerNonUserCode]
            get
            {
                return _LstPrinters;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode]
            set
            {
                _LstPrinters = value;
            }
        }

        internal virtual Button BtnPrint
        {
            [DebuggerNonUserCode]
            get
            {
                return _BtnPrint;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode]
            set
            {
                // Same detach-then-attach pattern, routing Click on the current print button to
                // BtnPrint_Click.
                EventHandler eventHandler = BtnPrint_Click;
                if (_BtnPrint != null)
                {
                    _BtnPrint.Click -= eventHandler;
                }

                _BtnPrint = value;
                if (_BtnPrint != null)
                {
                    _BtnPrint.Click += eventHandler;
                }
            }
        }

        internal virtual PrintPreviewDialog PrintPreviewDialog1
        {
            [DebuggerNonUserCode]
            get
            {
                return _PrintPreviewDialog1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode]
            set
            {
                _PrintPreviewDialog1 = value;
            }
        }
        /// <summary>
        /// Checks for dbGain.txt by relative path, so it is looked up in the process's current
        /// directory; if it is absent, a message box is shown and the form closes before any
        /// calculation can run.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            if (!System.IO.File.Exists("dbGain.txt"))
            {
                _ = Interaction.MsgBox("File tidak lengkap");
                Close();
                return;
            }

            dbGain = System.IO.File.ReadAllText("dbGain.txt");
        }

        private void BtnHitung_Click(object sender, EventArgs e)
        {
            // Refreshes the printer list on every calculation; until the first click, LstPrinters
            // stays empty.
            ListAvailablePrinters();
            // Running totals are reset here so that repeated clicks do not add onto the previous
            // result.
            Velocity = 0.95;
            BoomLength = 0.0;
            Elements = 0.0;
            Frekuensi = System.Convert.ToDouble(NFrekuensi.Value);
            // Gives the wavelength in centimetres for a frequency in MHz, scaled by the 0.95
            // velocity factor.
            Lambda = 29979.3 / Frekuensi * Velocity;
            lambdaHalf = Lambda / 2.0;
            RtbHasil.Text = "";
            RtbHasil.Text = RtbHasil.Text + "Desain antenna Yagi " + Conversions.ToString(NElemen.Value) + " elemen pada frekuensi " + Conversions.ToString(NFrekuensi.Value) + " MHz \r\n";
            // Reflector length is 1.07 × lambdaHalf, e.g. 98.21 × 1.07 ≈ 105.08 cm at 145 MHz.
            RtbHasil.Text = RtbHasil.Text + "Panjang Reflektor          : " + Strings.FormatNumber(lambdaHalf * 1.07, 2) + " cm\r\n";
            // Reflector spacing is 0.21052 × Lambda, e.g. 196.42 × 0.21052 ≈ 41.35 cm at 145 MHz.
            RtbHasil.Text = RtbHasil.Text + "Spasi   Reflektor            : " + Strings.FormatNumber(Lambda * 0.21052, 2) + " cm\r\n";
            RtbHasil.Text = RtbHasil.Text + "Panjang Driven/Dipole  : " + Strings.FormatNumber(lambdaHalf, 2) + " cm\r\n";
            // First director is 0.95 × lambdaHalf long (≈ 93.30 cm at 145 MHz) and spaced 0.1263 ×
            // Lambda (≈ 24.81 cm).
            DirectorLength0 = 0.95 * lambdaHalf;
            DirectorSpacing0 = 0.1263 * Lambda;
            // Boom so far is reflector spacing plus first director spacing (≈ 41.35 + 24.81 =
            // 66.16 cm); element total is reflector plus first director length (≈ 105.08 + 93.30 =
            // 198.38 cm), with the driven element not included.
            BoomLength = Lambda * 0.21052 + DirectorSpacing0;
            Elements = lambdaHalf * 1.07 + 0.95 * lambdaHalf;
            DGV1.Rows.Clear();
            // Row 1 takes its gain from the first line of dbGain.txt.
            dbGain = System.IO.File.ReadAllLines("dbGain.txt").ElementAt(0);
            string[] array = new string[6]
            {
                "1",
                Strings.FormatNumber(DirectorLength0),
                Strings.FormatNumber(DirectorSpacing0),
                Strings.FormatNumber(BoomLength, 2),
                Strings.FormatNumber(Elements, 2),
                dbGain + " db"
            };
            _ = DGV1.Rows.Add(array);
            // The loop adds directors 2 through NElemen − 2, so 7 elements give rows 2 to 5 here,
            // 5 rows in total with row 1.
            decimal num = decimal.Subtract(NElemen.Value, 2m);
            for (decimal d = 2m; decimal.Compare(d, num) <= 0; d = decimal.Add(d, decimal.One))
            {
                // Each director is 1% shorter and its spacing about 16% larger than the previous
                // one, so the values compound, e.g. director 2 at 145 MHz is ≈ 92.37 cm long and
                // spaced ≈ 28.78 cm.
                DirectorLength1 = DirectorLength0 * .99;
                DirectorSpacing1 = DirectorSpacing0 * 1.160005;
                BoomLength += DirectorSpacing1;
                Elements += DirectorLength1;
                // Row d reads line d − 1 of dbGain.txt, re-reading the whole file each time; the
                // file must hold at least NElemen − 2 lines, otherwise ElementAt throws.
                dbGain = System.IO.File.ReadAllLines("dbGain.txt").ElementAt(System.Convert.ToInt32(decimal.Subtract(d, 1m)));
                array = new string[6] { Conversions.ToString(d), Strings.FormatNumber(DirectorLength1, 2), Strings.FormatNumber(DirectorSpacing1, 2), Strings.FormatNumber(BoomLength, 2), Strings.FormatNumber(Elements, 2), dbGain + " db" };
                _ = DGV1.Rows.Add(array);
                // Shifting the new values into the "0" fields makes the next pass scale from this
                // director, not from the first one.
                DirectorLength0 = DirectorLength1;
                DirectorSpacing0 = DirectorSpacing1;
            }
        }

        private void DGV1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Lists the names of all installed printers, then tries to select the system default
        /// printer's name in that list.
        /// </summary>
        private void ListAvailablePrinters()
        {
            LstPrinters.Items.Clear();
            // The explicit enumerator with Dispose in finally releases the enumerator even if
            // adding an item throws.
            IEnumerator<string> enumerator = default;
            try
            {
                enumerator = System.Drawing.Printing.PrinterSettings.InstalledPrinters.Cast<string>().GetEnumerator();
                while (enumerator.MoveNext())
                {
                    _ = LstPrinters.Items.Add(enumerator.Current);
                }
            }
            finally
            {
                if (enumerator != null)
                {
                    enumerator.Dispose();
                }
            }

            // A new PrintDocument starts out with the default printer, so its PrinterName is the
            // default printer's name.
            PrintDocument printDocument = new PrintDocument();
            LstPrinters.SelectedItem = printDocument.DefaultPageSettings.PrinterSettings.PrinterName;
        }

        /// <summary>
        /// Each click builds a fresh PrintDocument for the selected printer name, attaches
        /// PD_PrintPage and shows a maximized preview at 150% zoom; any exception is reported in a
        /// message box with its full text.
        /// </summary>
        private void BtnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                PrintDocument printDocument = new PrintDocument();
                printDocument.PrinterSettings.PrinterName = Conversions.ToString(LstPrinters.SelectedItem);
                printDocument.PrintPage += PD_PrintPage;
                PrintPreviewDialog1.Document = printDocument;
                PrintPreviewDialog1.WindowState = FormWindowState.Maximized;
                PrintPreviewDialog1.PrintPreviewControl.Zoom = 1.5;
                _ = PrintPreviewDialog1.ShowDialog();
            }
            catch (Exception ex)
            {
                // Sets and clears the Visual Basic runtime's Err state around the message.
                ProjectData.SetProjectError(ex);
                _ = MessageBox.Show(ex.ToString());
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Draws everything on a single page: the title, each RtbHasil line, a two-line column
        /// header, the grid rows, a border rectangle, an image and a rotated caption. The y
        /// position advances by the form's FontHeight per line.
        /// </summary>
        private void PD_PrintPage(object sender, PrintPageEventArgs ev)
        {
            int xOffset = 0;
            int yOffset = 0;
            float lineInterval = 80f;
            StringFormat format = new StringFormat();
            // Far alignment right-aligns strings, so for the header and table cells the x
            // coordinate is each column's right edge.
            format.Alignment = StringAlignment.Far;
            lineInterval = 30f;
            // The title font is built from the form's font family and disposed right after use.
            using (Font titleFont = new Font(Font.Name, 20f, FontStyle.Bold))
            {
                ev.Graphics.DrawString("Yagi Antenna Calculator", titleFont, Brushes.Black, 30 + xOffset, lineInterval);
            }
            lineInterval = 65f;
            // Draws every line currently in RtbHasil, one FontHeight below the previous one.
            int num = checked(RtbHasil.Lines.Count() - 1);
            for (int i = 0; i <= num; i = checked(i + 1))
            {
                lineInterval += FontHeight;
                string s = RtbHasil.Lines[i];
                ev.Graphics.DrawString(s, Font, Brushes.Black, 90 + xOffset, lineInterval);
            }

            lineInterval += FontHeight;
            ev.Graphics.DrawString("No.", Font, Brushes.Black, 60 + xOffset, lineInterval);
            ev.Graphics.DrawString("Panjang", Font, Brushes.Black, 170 + xOffset, lineInterval, format);
            ev.Graphics.DrawString("Spasi", Font, Brushes.Black, 277 + xOffset, lineInterval, format);
            ev.Graphics.DrawString("Panjang", Font, Brushes.Black, 377 + xOffset, lineInterval, format);
            ev.Graphics.DrawString("Kebutuhan", Font, Brushes.Black, 477 + xOffset, lineInterval, format);
            ev.Graphics.DrawString("dB", Font, Brushes.Black, 577 + xOffset, lineInterval, format);
            lineInterval += FontHeight;
            ev.Graphics.DrawString("Dir.", Font, Brushes.Black, 60 + xOffset, lineInterval);
            ev.Graphics.DrawString("Elemen", Font, Brushes.Black, 170 + xOffset, lineInterval, format);
            ev.Graphics.DrawString("", Font, Brushes.Black, 277 + xOffset, lineInterval, format);
            ev.Graphics.DrawString("Boom", Font, Brushes.Black, 377 + xOffset, lineInterval, format);
            ev.Graphics.DrawString("Elemen", Font, Brushes.Black, 477 + xOffset, lineInterval, format);
            ev.Graphics.DrawString("Gain", Font, Brushes.Black, 577 + xOffset, lineInterval, format);
            using (Pen pen = new Pen(Color.Black))
            {
                // Fixed 800 × 1000 border whose top edge is at y = 65, the same y at which the
                // text lines start.
                ev.Graphics.DrawRectangle(pen, 5, 65, 800, 1000);
            }
            lineInterval += FontHeight;
            lineInterval += FontHeight;
            // Stops one row short of Rows.Count because the grid's last row is the empty new-row
            // placeholder; yOffset serves as the row index here.
            num = checked(DGV1.Rows.Count - 2);
            for (int j = 0; j <= num; j = checked(j + 1))
            {
                string s = Conversions.ToString(DGV1.Rows[yOffset].Cells[0].Value);
                ev.Graphics.DrawString(s, Font, Brushes.Black, 90 + xOffset, lineInterval, format);
                // Appends " cm" to the length, spacing, boom and element columns; column 0 is the
                // director number and column 5 already ends in " db".
                s = Conversions.ToString(Operators.ConcatenateObject(DGV1.Rows[yOffset].Cells[1].Value, " cm"));
                ev.Graphics.DrawString(s, Font, Brushes.Black, 170 + xOffset, lineInterval, format);
                s = Conversions.ToString(Operators.ConcatenateObject(DGV1.Rows[yOffset].Cells[2].Value, " cm"));
                ev.Graphics.DrawString(s, Font, Brushes.Black, 277 + xOffset, lineInterval, format);
                s = Conversions.ToString(Operators.ConcatenateObject(DGV1.Rows[yOffset].Cells[3].Value, " cm"));
                ev.Graphics.DrawString(s, Font, Brushes.Black, 377 + xOffset, lineInterval, format);
                s = Conversions.ToString(Operators.ConcatenateObject(DGV1.Rows[yOffset].Cells[4].Value, " cm"));
                ev.Graphics.DrawString(s, Font, Brushes.Black, 477 + xOffset, lineInterval, format);
                s = Conversions.ToString(DGV1.Rows[yOffset].Cells[5].Value);
                ev.Graphics.DrawString(s, Font, Brushes.Black, 577 + xOffset, lineInterval, format);
                yOffset = checked(yOffset + 1);
                lineInterval += FontHeight;
            }

            format.Dispose();
            lineInterval += FontHeight;

            lineInterval += FontHeight;

            // Loads the picture by relative path on each page render and disposes it right after
            // drawing it into a 500 × 180 box below the table.
            using (Image image = Image.FromFile("yagi-uda-1.png"))
            {
                ev.Graphics.DrawImage(image, 75f, lineInterval, 500f, 180f);
            }
            Font font = new Font("Arial", 14f, FontStyle.Bold, GraphicsUnit.Point);
            Graphics graphics = ev.Graphics;

            // Moves the origin down 400 units and rotates it by −90°, so the caption runs upward
            // along the left edge; ResetTransform then restores normal drawing.
            graphics.TranslateTransform(0f, 400f);
            graphics.RotateTransform(-90f);
            graphics.DrawString("antenna.designer@mail.example", font, Brushes.Blue, 0f, 10f);
            graphics.ResetTransform();
            font.Dispose();
        }
    }


}
