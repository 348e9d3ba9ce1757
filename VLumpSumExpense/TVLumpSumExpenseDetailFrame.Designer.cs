using BaseWrapper;
using PersonnelGui;
using DBTWrapper;
using VarCom10;
using System.Resources;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace VLumpSumExpense
{
	public class TVLumpSumExpenseDetailFrame : System.Windows.Forms.UserControl
	{
		public TVLumpSumExpenseDetailFrame() : base()
		{
			try
			{
				//This call is required by the Windows.Forms Designer.
                InitializeComponent();
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}
		public TVPanel VPanel1;
		
		public TVLabel VLabel1;
		
		public TVLabel VLabel2;
		
		public TVLabel VLabel3;
		
		public TVLabel VLabel4;
		
		public TVLabel VLabel5;
		
		public TVLabel VLabel6;
		
		public TVLabel VLabel7;
		
		public TVLabel VLabel8;
		
		public TVLabel VLabel9;
		
		public TVLabel VLabel10;
		
		public TVLabel VLabel11;
		
		public TVLabel VLabel12;
		
		public TVLabel VLabel13;
		
		public TVLabel VLabel14;
		
		public TVNumberField LumpSumExpenseField;
		
		public TVNumberField RateOfIncreaseField;
		
		public TVNumberField CompensationPresidentField;
		
		public TVNumberField CompensationVicePresidentField;
		
		public TVNumberField PercentDecreaseField;
		
		public TVEditPanel ValueTypeLumpSumExpenseField;
		
		public TVEditPanel ValueTypeCompensationPresidentField;
		
		public TVEditPanel ValueTypeCompensationVicePresidentField;
		
		public TVEditPanel ValueTypeDecreaseField;
		
		public TVEdit ValueTypeLumpSumExpenseEdit;
		
		public TVEdit ValueTypeCompensationPresidentEdit;
		
		public TVEdit ValueTypeCompensationVicePresidentEdit;
		
		public TVEdit ValueTypeDecreaseEdit;
		
		public TVPanel VTopPanel;
		
		public TVLabel ValidFromVLabel;
		
		public TVDateField ValidFromVDateField;
		
		public TVTranslator DetailTranslator;
		protected LumpSumExpenseDetailState mState= null; // Aktueller Detailzustand, wird vom State gesetzt
		private System.ComponentModel.Container components = null;
		public void  SetState(LumpSumExpenseDetailState state)
		{
			mState = state;
		}
		
		private void DisposeComponents()
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		private void  InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = null;
			resources = new System.ComponentModel.ComponentResourceManager(typeof(TVLumpSumExpenseDetailFrame));
			VPanel1 = new TVPanel();
			VLabel1 = new TVLabel();
			VLabel2 = new TVLabel();
			VLabel3 = new TVLabel();
			VLabel4 = new TVLabel();
			VLabel5 = new TVLabel();
			VLabel6 = new TVLabel();
			VLabel7 = new TVLabel();
			VLabel8 = new TVLabel();
			VLabel9 = new TVLabel();
			VLabel10 = new TVLabel();
			VLabel11 = new TVLabel();
			VLabel12 = new TVLabel();
			VLabel13 = new TVLabel();
			VLabel14 = new TVLabel();
			LumpSumExpenseField = new TVNumberField();
			RateOfIncreaseField = new TVNumberField();
			CompensationPresidentField = new TVNumberField();
			CompensationVicePresidentField = new TVNumberField();
			PercentDecreaseField = new TVNumberField();
			ValueTypeLumpSumExpenseField = new TVEditPanel();
			ValueTypeCompensationPresidentField = new TVEditPanel();
			ValueTypeCompensationVicePresidentField = new TVEditPanel();
			ValueTypeDecreaseField = new TVEditPanel();
			ValueTypeLumpSumExpenseEdit = new TVEdit();
			ValueTypeCompensationPresidentEdit = new TVEdit();
			ValueTypeCompensationVicePresidentEdit = new TVEdit();
			ValueTypeDecreaseEdit = new TVEdit();
			VTopPanel = new TVPanel();
			ValidFromVLabel = new TVLabel();
			ValidFromVDateField = new TVDateField();
			DetailTranslator = new TVTranslator();
			VPanel1.SuspendLayout();
			VTopPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)DetailTranslator).BeginInit();
			SuspendLayout();
			VPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			VPanel1.Controls.Add(VLabel1);
			VPanel1.Controls.Add(VLabel2);
			VPanel1.Controls.Add(VLabel3);
			VPanel1.Controls.Add(VLabel4);
			VPanel1.Controls.Add(VLabel5);
			VPanel1.Controls.Add(VLabel6);
			VPanel1.Controls.Add(VLabel7);
			VPanel1.Controls.Add(VLabel8);
			VPanel1.Controls.Add(VLabel9);
			VPanel1.Controls.Add(VLabel10);
			VPanel1.Controls.Add(VLabel11);
			VPanel1.Controls.Add(VLabel12);
			VPanel1.Controls.Add(VLabel13);
			VPanel1.Controls.Add(VLabel14);
			VPanel1.Controls.Add(LumpSumExpenseField);
			VPanel1.Controls.Add(RateOfIncreaseField);
			VPanel1.Controls.Add(CompensationPresidentField);
			VPanel1.Controls.Add(CompensationVicePresidentField);
			VPanel1.Controls.Add(PercentDecreaseField);
			VPanel1.Controls.Add(ValueTypeLumpSumExpenseField);
			VPanel1.Controls.Add(ValueTypeCompensationPresidentField);
			VPanel1.Controls.Add(ValueTypeCompensationVicePresidentField);
			VPanel1.Controls.Add(ValueTypeDecreaseField);
			VPanel1.Controls.Add(ValueTypeLumpSumExpenseEdit);
			VPanel1.Controls.Add(ValueTypeCompensationPresidentEdit);
			VPanel1.Controls.Add(ValueTypeCompensationVicePresidentEdit);
			VPanel1.Controls.Add(ValueTypeDecreaseEdit);
			VPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			VPanel1.Location = new System.Drawing.Point(0, 65);
			VPanel1.Name = "VPanel1";
			VPanel1.ShouldTranslate = true;
			VPanel1.Size = new System.Drawing.Size(797, 351);
			VPanel1.TabIndex = 1;
			VPanel1.Text = null;
			VLabel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			VLabel1.AutoTruncate = false;
			VLabel1.CheckBox = null;
			VLabel1.FocusControl = null;
			VLabel1.Font = new System.Drawing.Font("Tahoma", (float) 8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			VLabel1.Location = new System.Drawing.Point(247, 19);
			VLabel1.Margin = new System.Windows.Forms.Padding(0);
			VLabel1.Name = "VLabel1";
			VLabel1.Size = new System.Drawing.Size(91, 13);
			VLabel1.TabIndex = 0;
			VLabel1.Text = "Kostenpauschale";
			VLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			VLabel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			VLabel2.AutoTruncate = false;
			VLabel2.CheckBox = null;
			VLabel2.FocusControl = null;
			VLabel2.Font = new System.Drawing.Font("Tahoma", (float) 8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			VLabel2.Location = new System.Drawing.Point(251, 44);
			VLabel2.Margin = new System.Windows.Forms.Padding(0);
			VLabel2.Name = "VLabel2";
			VLabel2.Size = new System.Drawing.Size(87, 13);
			VLabel2.TabIndex = 1;
			VLabel2.Text = "Steigerungssatz";
			VLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			VLabel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			VLabel3.AutoTruncate = false;
			VLabel3.CheckBox = null;
			VLabel3.FocusControl = null;
			VLabel3.Font = new System.Drawing.Font("Tahoma", (float) 8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			VLabel3.Location = new System.Drawing.Point(206, 70);
			VLabel3.Margin = new System.Windows.Forms.Padding(0);
			VLabel3.Name = "VLabel3";
			VLabel3.Size = new System.Drawing.Size(132, 13);
			VLabel3.TabIndex = 2;
			VLabel3.Text = "Wertart Kostenpauschale";
			VLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			VLabel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			VLabel4.AutoTruncate = false;
			VLabel4.CheckBox = null;
			VLabel4.FocusControl = null;
			VLabel4.Font = new System.Drawing.Font("Tahoma", (float) 8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			VLabel4.Location = new System.Drawing.Point(106, 96);
			VLabel4.Margin = new System.Windows.Forms.Padding(0);
			VLabel4.Name = "VLabel4";
			VLabel4.Size = new System.Drawing.Size(232, 13);
			VLabel4.TabIndex = 3;
			VLabel4.Text = "Aufwandsentschädigung Obberenspräsident";
			VLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			VLabel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			VLabel5.AutoTruncate = false;
			VLabel5.CheckBox = null;
			VLabel5.FocusControl = null;
			VLabel5.Font = new System.Drawing.Font("Tahoma", (float) 8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			VLabel5.Location = new System.Drawing.Point(65, 122);
			VLabel5.Margin = new System.Windows.Forms.Padding(0);
			VLabel5.Name = "VLabel5";
			VLabel5.Size = new System.Drawing.Size(273, 13);
			VLabel5.TabIndex = 4;
			VLabel5.Text = "Wertart Aufwandsentschädigung Obberenspräsident";
			VLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			VLabel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			VLabel6.AutoTruncate = false;
			VLabel6.CheckBox = null;
			VLabel6.FocusControl = null;
			VLabel6.Font = new System.Drawing.Font("Tahoma", (float) 8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			VLabel6.Location = new System.Drawing.Point(87, 148);
			VLabel6.Margin = new System.Windows.Forms.Padding(0);
			VLabel6.Name = "VLabel6";
			VLabel6.Size = new System.Drawing.Size(251, 13);
			VLabel6.TabIndex = 5;
			VLabel6.Text = "Aufwandsentschädigung Obberensvizepräsident";
			VLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			VLabel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			VLabel7.AutoTruncate = false;
			VLabel7.CheckBox = null;
			VLabel7.FocusControl = null;
			VLabel7.Font = new System.Drawing.Font("Tahoma", (float) 8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			VLabel7.Location = new System.Drawing.Point(46, 174);
			VLabel7.Margin = new System.Windows.Forms.Padding(0);
			VLabel7.Name = "VLabel7";
			VLabel7.Size = new System.Drawing.Size(292, 13);
			VLabel7.TabIndex = 6;
			VLabel7.Text = "Wertart Aufwandsentschädigung Obberenvizespräsident";
			VLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			VLabel8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			VLabel8.AutoTruncate = false;
			VLabel8.CheckBox = null;
			VLabel8.FocusControl = null;
			VLabel8.Font = new System.Drawing.Font("Tahoma", (float) 8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			VLabel8.Location = new System.Drawing.Point(53, 200);
			VLabel8.Margin = new System.Windows.Forms.Padding(0);
			VLabel8.Name = "VLabel8";
			VLabel8.Size = new System.Drawing.Size(285, 13);
			VLabel8.TabIndex = 7;
			VLabel8.Text = "Reduzierung Kostenpauschalen wg. Dienstwagennutzung";
			VLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			VLabel9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			VLabel9.AutoTruncate = false;
			VLabel9.CheckBox = null;
			VLabel9.FocusControl = null;
			VLabel9.Font = new System.Drawing.Font("Tahoma", (float) 8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			VLabel9.Location = new System.Drawing.Point(12, 227);
			VLabel9.Margin = new System.Windows.Forms.Padding(0);
			VLabel9.Name = "VLabel9";
			VLabel9.Size = new System.Drawing.Size(326, 13);
			VLabel9.TabIndex = 8;
			VLabel9.Text = "Wertart Reduzierung Kostenpauschalen wg. Dienstwagennutzung";
			VLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			VLabel10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			VLabel10.AutoTruncate = false;
			VLabel10.CheckBox = null;
			VLabel10.FocusControl = null;
			VLabel10.Font = new System.Drawing.Font("Tahoma", (float) 8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			VLabel10.Location = new System.Drawing.Point(442, 21);
			VLabel10.Margin = new System.Windows.Forms.Padding(0);
			VLabel10.Name = "VLabel10";
			VLabel10.Size = new System.Drawing.Size(16, 13);
			VLabel10.TabIndex = 9;
			VLabel10.Text = "€";
			VLabel10.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			VLabel11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			VLabel11.AutoTruncate = false;
			VLabel11.CheckBox = null;
			VLabel11.FocusControl = null;
			VLabel11.Font = new System.Drawing.Font("Tahoma", (float) 8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			VLabel11.Location = new System.Drawing.Point(442, 47);
			VLabel11.Margin = new System.Windows.Forms.Padding(0);
			VLabel11.Name = "VLabel11";
			VLabel11.Size = new System.Drawing.Size(21, 13);
			VLabel11.TabIndex = 10;
			VLabel11.Text = "%";
			VLabel11.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			VLabel12.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			VLabel12.AutoTruncate = false;
			VLabel12.CheckBox = null;
			VLabel12.FocusControl = null;
			VLabel12.Font = new System.Drawing.Font("Tahoma", (float) 8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			VLabel12.Location = new System.Drawing.Point(442, 98);
			VLabel12.Margin = new System.Windows.Forms.Padding(0);
			VLabel12.Name = "VLabel12";
			VLabel12.Size = new System.Drawing.Size(16, 13);
			VLabel12.TabIndex = 11;
			VLabel12.Text = "€";
			VLabel12.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			VLabel13.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			VLabel13.AutoTruncate = false;
			VLabel13.CheckBox = null;
			VLabel13.FocusControl = null;
			VLabel13.Font = new System.Drawing.Font("Tahoma", (float) 8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			VLabel13.Location = new System.Drawing.Point(442, 150);
			VLabel13.Margin = new System.Windows.Forms.Padding(0);
			VLabel13.Name = "VLabel13";
			VLabel13.Size = new System.Drawing.Size(16, 13);
			VLabel13.TabIndex = 12;
			VLabel13.Text = "€";
			VLabel13.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			VLabel14.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			VLabel14.AutoTruncate = false;
			VLabel14.CheckBox = null;
			VLabel14.FocusControl = null;
			VLabel14.Font = new System.Drawing.Font("Tahoma", (float) 8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			VLabel14.Location = new System.Drawing.Point(442, 202);
			VLabel14.Margin = new System.Windows.Forms.Padding(0);
			VLabel14.Name = "VLabel14";
			VLabel14.Size = new System.Drawing.Size(21, 13);
			VLabel14.TabIndex = 13;
			VLabel14.Text = "%";
			VLabel14.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			LumpSumExpenseField.DecimalPlaces = 2;
			LumpSumExpenseField.EmptyValueAllowed = false;
			LumpSumExpenseField.IntegerOnly = false;
			LumpSumExpenseField.Location = new System.Drawing.Point(341, 16);
			LumpSumExpenseField.MinDigits = 0;
			LumpSumExpenseField.Name = "LumpSumExpenseField";
			LumpSumExpenseField.Required = true;
			LumpSumExpenseField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			LumpSumExpenseField.ShowThousandSeparator = true;
			LumpSumExpenseField.ShowZero = true;
			LumpSumExpenseField.Size = new System.Drawing.Size(100, 21);
			LumpSumExpenseField.TabIndex = 0;
			LumpSumExpenseField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			LumpSumExpenseField.TextChanged += new System.EventHandler(this.FieldChanged);
			LumpSumExpenseField.UserChangedText += new VarCom10.TVEdit.UserChangedTextEvent(this.LumpSumExpenseField_UserChangedText);
			RateOfIncreaseField.DecimalPlaces = 2;
			RateOfIncreaseField.EmptyValueAllowed = false;
			RateOfIncreaseField.IntegerOnly = false;
			RateOfIncreaseField.Location = new System.Drawing.Point(341, 42);
			RateOfIncreaseField.MinDigits = 0;
			RateOfIncreaseField.Name = "RateOfIncreaseField";
			RateOfIncreaseField.Required = true;
			RateOfIncreaseField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			RateOfIncreaseField.ShowThousandSeparator = true;
			RateOfIncreaseField.ShowZero = true;
			RateOfIncreaseField.Size = new System.Drawing.Size(100, 21);
			RateOfIncreaseField.TabIndex = 1;
			RateOfIncreaseField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			RateOfIncreaseField.TextChanged += new System.EventHandler(this.FieldChanged);
			RateOfIncreaseField.UserChangedText += new VarCom10.TVEdit.UserChangedTextEvent(this.RateOfIncreaseField_UserChangedText);
			CompensationPresidentField.DecimalPlaces = 2;
			CompensationPresidentField.EmptyValueAllowed = false;
			CompensationPresidentField.IntegerOnly = false;
			CompensationPresidentField.Location = new System.Drawing.Point(341, 94);
			CompensationPresidentField.MinDigits = 0;
			CompensationPresidentField.Name = "CompensationPresidentField";
			CompensationPresidentField.Required = true;
			CompensationPresidentField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			CompensationPresidentField.ShowThousandSeparator = true;
			CompensationPresidentField.ShowZero = false;
			CompensationPresidentField.Size = new System.Drawing.Size(100, 21);
			CompensationPresidentField.TabIndex = 3;
			CompensationPresidentField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			CompensationPresidentField.TextChanged += new System.EventHandler(this.FieldChanged);
			CompensationVicePresidentField.DecimalPlaces = 2;
			CompensationVicePresidentField.EmptyValueAllowed = false;
			CompensationVicePresidentField.IntegerOnly = false;
			CompensationVicePresidentField.Location = new System.Drawing.Point(341, 146);
			CompensationVicePresidentField.MinDigits = 0;
			CompensationVicePresidentField.Name = "CompensationVicePresidentField";
			CompensationVicePresidentField.Required = true;
			CompensationVicePresidentField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			CompensationVicePresidentField.ShowThousandSeparator = true;
			CompensationVicePresidentField.ShowZero = false;
			CompensationVicePresidentField.Size = new System.Drawing.Size(100, 21);
			CompensationVicePresidentField.TabIndex = 5;
			CompensationVicePresidentField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			CompensationVicePresidentField.TextChanged += new System.EventHandler(this.FieldChanged);
			PercentDecreaseField.DecimalPlaces = 2;
			PercentDecreaseField.EmptyValueAllowed = false;
			PercentDecreaseField.IntegerOnly = false;
			PercentDecreaseField.Location = new System.Drawing.Point(341, 198);
			PercentDecreaseField.MinDigits = 0;
			PercentDecreaseField.Name = "PercentDecreaseField";
			PercentDecreaseField.Required = true;
			PercentDecreaseField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			PercentDecreaseField.ShowThousandSeparator = true;
			PercentDecreaseField.ShowZero = false;
			PercentDecreaseField.Size = new System.Drawing.Size(100, 21);
			PercentDecreaseField.TabIndex = 7;
			PercentDecreaseField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			PercentDecreaseField.TextChanged += new System.EventHandler(this.FieldChanged);
			ValueTypeLumpSumExpenseField.Bitmap = null;
			ValueTypeLumpSumExpenseField.Font = new System.Drawing.Font("Tahoma", (float) 8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			ValueTypeLumpSumExpenseField.Location = new System.Drawing.Point(341, 68);
			ValueTypeLumpSumExpenseField.MaxLength = 32767;
			ValueTypeLumpSumExpenseField.Name = "ValueTypeLumpSumExpenseField";
			ValueTypeLumpSumExpenseField.Required = true;
			ValueTypeLumpSumExpenseField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			ValueTypeLumpSumExpenseField.Size = new System.Drawing.Size(72, 21);
			ValueTypeLumpSumExpenseField.TabIndex = 2;
			ValueTypeLumpSumExpenseField.OnPanelExit += new PanelExitEventHandler(ValueTypeLumpSumExpenseFieldPanelExit);
			ValueTypeLumpSumExpenseField.OnEditChange += new ChangeEventHandler(FieldChanged);
			ValueTypeLumpSumExpenseField.OnButtonClick += new ButtonClickEventHandler(ValueTypeLumpSumExpenseFieldButtonClick);
			ValueTypeCompensationPresidentField.Bitmap = null;
			ValueTypeCompensationPresidentField.Font = new System.Drawing.Font("Tahoma", (float) 8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			ValueTypeCompensationPresidentField.Location = new System.Drawing.Point(341, 120);
			ValueTypeCompensationPresidentField.MaxLength = 32767;
			ValueTypeCompensationPresidentField.Name = "ValueTypeCompensationPresidentField";
			ValueTypeCompensationPresidentField.Required = true;
			ValueTypeCompensationPresidentField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			ValueTypeCompensationPresidentField.Size = new System.Drawing.Size(72, 21);
			ValueTypeCompensationPresidentField.TabIndex = 4;
			ValueTypeCompensationPresidentField.OnPanelExit += new PanelExitEventHandler(ValueTypeCompensationPresidentFieldPanelExit);
			ValueTypeCompensationPresidentField.OnEditChange += new ChangeEventHandler(FieldChanged);
			ValueTypeCompensationPresidentField.OnButtonClick += new ButtonClickEventHandler(ValueTypeCompensationPresidentFieldButtonClick);
			ValueTypeCompensationVicePresidentField.Bitmap = null;
			ValueTypeCompensationVicePresidentField.Font = new System.Drawing.Font("Tahoma", (float) 8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			ValueTypeCompensationVicePresidentField.Location = new System.Drawing.Point(341, 172);
			ValueTypeCompensationVicePresidentField.MaxLength = 32767;
			ValueTypeCompensationVicePresidentField.Name = "ValueTypeCompensationVicePresidentField";
			ValueTypeCompensationVicePresidentField.Required = true;
			ValueTypeCompensationVicePresidentField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			ValueTypeCompensationVicePresidentField.Size = new System.Drawing.Size(72, 21);
			ValueTypeCompensationVicePresidentField.TabIndex = 6;
			ValueTypeCompensationVicePresidentField.OnPanelExit += new PanelExitEventHandler(ValueTypeCompensationVicePresidentFieldPanelExit);
			ValueTypeCompensationVicePresidentField.OnEditChange += new ChangeEventHandler(FieldChanged);
			ValueTypeCompensationVicePresidentField.OnButtonClick += new ButtonClickEventHandler(ValueTypeCompensationVicePresidentFieldButtonClick);
			ValueTypeDecreaseField.Bitmap = null;
			ValueTypeDecreaseField.Font = new System.Drawing.Font("Tahoma", (float) 8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			ValueTypeDecreaseField.Location = new System.Drawing.Point(341, 224);
			ValueTypeDecreaseField.MaxLength = 32767;
			ValueTypeDecreaseField.Name = "ValueTypeDecreaseField";
			ValueTypeDecreaseField.Required = true;
			ValueTypeDecreaseField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			ValueTypeDecreaseField.Size = new System.Drawing.Size(72, 21);
			ValueTypeDecreaseField.TabIndex = 8;
			ValueTypeDecreaseField.OnPanelExit += new PanelExitEventHandler(ValueTypeDecreaseFieldPanelExit);
			ValueTypeDecreaseField.OnEditChange += new ChangeEventHandler(FieldChanged);
			ValueTypeDecreaseField.OnButtonClick += new ButtonClickEventHandler(ValueTypeDecreaseFieldButtonClick);
			ValueTypeLumpSumExpenseEdit.Enabled = false;
			ValueTypeLumpSumExpenseEdit.Location = new System.Drawing.Point(422, 68);
			ValueTypeLumpSumExpenseEdit.Name = "ValueTypeLumpSumExpenseEdit";
			ValueTypeLumpSumExpenseEdit.Required = false;
			ValueTypeLumpSumExpenseEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			ValueTypeLumpSumExpenseEdit.Size = new System.Drawing.Size(348, 21);
			ValueTypeLumpSumExpenseEdit.TabIndex = 9;
			ValueTypeCompensationPresidentEdit.Enabled = false;
			ValueTypeCompensationPresidentEdit.Location = new System.Drawing.Point(422, 120);
			ValueTypeCompensationPresidentEdit.Name = "ValueTypeCompensationPresidentEdit";
			ValueTypeCompensationPresidentEdit.Required = false;
			ValueTypeCompensationPresidentEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			ValueTypeCompensationPresidentEdit.Size = new System.Drawing.Size(348, 21);
			ValueTypeCompensationPresidentEdit.TabIndex = 10;
			ValueTypeCompensationVicePresidentEdit.Enabled = false;
			ValueTypeCompensationVicePresidentEdit.Location = new System.Drawing.Point(422, 172);
			ValueTypeCompensationVicePresidentEdit.Name = "ValueTypeCompensationVicePresidentEdit";
			ValueTypeCompensationVicePresidentEdit.Required = false;
			ValueTypeCompensationVicePresidentEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			ValueTypeCompensationVicePresidentEdit.Size = new System.Drawing.Size(348, 21);
			ValueTypeCompensationVicePresidentEdit.TabIndex = 11;
			ValueTypeDecreaseEdit.Enabled = false;
			ValueTypeDecreaseEdit.Location = new System.Drawing.Point(422, 224);
			ValueTypeDecreaseEdit.Name = "ValueTypeDecreaseEdit";
			ValueTypeDecreaseEdit.Required = false;
			ValueTypeDecreaseEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			ValueTypeDecreaseEdit.Size = new System.Drawing.Size(348, 21);
			ValueTypeDecreaseEdit.TabIndex = 12;
			VTopPanel.Controls.Add(ValidFromVLabel);
			VTopPanel.Controls.Add(ValidFromVDateField);
			VTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
			VTopPanel.Location = new System.Drawing.Point(0, 0);
			VTopPanel.Name = "VTopPanel";
			VTopPanel.ShouldTranslate = true;
			VTopPanel.Size = new System.Drawing.Size(797, 65);
			VTopPanel.TabIndex = 0;
			VTopPanel.Text = null;
			ValidFromVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			ValidFromVLabel.AutoTruncate = false;
			ValidFromVLabel.CheckBox = null;
			ValidFromVLabel.FocusControl = null;
			ValidFromVLabel.Font = new System.Drawing.Font("Tahoma", (float) 8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			ValidFromVLabel.Location = new System.Drawing.Point(287, 39);
			ValidFromVLabel.Margin = new System.Windows.Forms.Padding(0);
			ValidFromVLabel.Name = "ValidFromVLabel";
			ValidFromVLabel.Size = new System.Drawing.Size(51, 13);
			ValidFromVLabel.TabIndex = 0;
			ValidFromVLabel.Text = "gültig ab";
			ValidFromVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			ValidFromVDateField.Location = new System.Drawing.Point(341, 36);
			ValidFromVDateField.Name = "ValidFromVDateField";
			ValidFromVDateField.Required = true;
			ValidFromVDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			ValidFromVDateField.Size = new System.Drawing.Size(65, 21);
			ValidFromVDateField.TabIndex = 0;
			ValidFromVDateField.TextChanged += new System.EventHandler(this.FieldChanged);
			ValidFromVDateField.UserChangedText += new VarCom10.TVEdit.UserChangedTextEvent(ValidFromVDateField_UserChangedText);
			DetailTranslator.BackgroundImage = (System.Drawing.Image) resources.GetObject("DetailTranslator.BackgroundImage");
			DetailTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			DetailTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			DetailTranslator.DifferentParent = null;
			DetailTranslator.Location = new System.Drawing.Point(8, 8);
			DetailTranslator.MaximumSize = new System.Drawing.Size(26, 26);
			DetailTranslator.MinimumSize = new System.Drawing.Size(26, 26);
			DetailTranslator.Module = "LumpSumExpense";
			DetailTranslator.Name = "DetailTranslator";
			DetailTranslator.ParentControl = this;
			DetailTranslator.Size = new System.Drawing.Size(26, 26);
			DetailTranslator.TabIndex = 2;
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(VPanel1);
			Controls.Add(VTopPanel);
			Controls.Add(DetailTranslator);
			Font = new System.Drawing.Font("Tahoma", (float) 8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			Name = "TVLumpSumExpenseDetailFrame";
			Size = new System.Drawing.Size(797, 416);
			VPanel1.ResumeLayout(false);
			VPanel1.PerformLayout();
			VTopPanel.ResumeLayout(false);
			VTopPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)DetailTranslator).EndInit();
			ResumeLayout(false);
		}
		
		#region Eventhandlers
		
		private void  ValueTypeDecreaseFieldPanelExit(object Sender)
		{
			if (ValueTypeDecreaseField.Text.Length == 0)
			{
				ValueTypeDecreaseEdit.Text = "";
			}
			
			if (mState != null)
			{
				if (ValueTypeDecreaseField.Text.Length > 0 && ValueTypeDecreaseField.IsChanged())
				{
					mState.SearchValueType(LumpSumExpenseDetailState.VALUE_TYPE_DECREASE, false);
				}
			}
		}
		private void  ValueTypeDecreaseFieldButtonClick(object Sender)
		{
			if (mState != null)
			{
				mState.SearchValueType(LumpSumExpenseDetailState.VALUE_TYPE_DECREASE, true);
			}
		}
		private void  ValueTypeCompensationVicePresidentFieldPanelExit(object Sender)
		{
			if (ValueTypeCompensationVicePresidentField.Text.Length == 0)
			{
				ValueTypeCompensationVicePresidentEdit.Text = "";
			}
			
			if (mState != null)
			{
				if (ValueTypeCompensationVicePresidentField.Text.Length > 0 && ValueTypeCompensationVicePresidentField.IsChanged())
				{
					mState.SearchValueType(LumpSumExpenseDetailState.VALUE_TYPE_COMPENSATION_VICEPRESIDENT, false);
				}
			}
		}
		private void  ValueTypeCompensationVicePresidentFieldButtonClick(object Sender)
		{
			if (mState != null)
			{
				mState.SearchValueType(LumpSumExpenseDetailState.VALUE_TYPE_COMPENSATION_VICEPRESIDENT, true);
			}
		}
		private void  ValueTypeCompensationPresidentFieldPanelExit(object Sender)
		{
			if (ValueTypeCompensationPresidentField.Text.Length == 0)
			{
				ValueTypeCompensationPresidentEdit.Text = "";
			}
			
			if (mState != null)
			{
				if (ValueTypeCompensationPresidentField.Text.Length > 0 && ValueTypeCompensationPresidentField.IsChanged())
				{
					mState.SearchValueType(LumpSumExpenseDetailState.VALUE_TYPE_COMPENSATION_PRESIDENT, false);
				}
			}
		}
		private void  ValueTypeCompensationPresidentFieldButtonClick(object Sender)
		{
			if (mState != null)
			{
				mState.SearchValueType(LumpSumExpenseDetailState.VALUE_TYPE_COMPENSATION_PRESIDENT, true);
			}
		}
		private void  ValueTypeLumpSumExpenseFieldPanelExit(object Sender)
		{
			if (ValueTypeLumpSumExpenseField.Text.Length == 0)
			{
				ValueTypeLumpSumExpenseEdit.Text = "";
			}
			
			if (mState != null)
			{
				
				// wenn der PanelExit Wert ist und das Feld auch geändert wurde, muss der zugehörige String in das Feld geholt werden
				if (ValueTypeLumpSumExpenseField.Text.Length > 0 && ValueTypeLumpSumExpenseField.IsChanged())
				{
					mState.SearchValueType(LumpSumExpenseDetailState.VALUE_TYPE_LUMPSUM_EXPENSE, false);
				}
			}
		}
		private void  FieldChanged(object Sender, System.EventArgs e)
		{
			FieldChanged(Sender);
		}
		private void  FieldChanged(object Sender)
		{
			if (mState != null)
			{
				mState.EnableSave();
			}
		}
		private void  ValueTypeLumpSumExpenseFieldButtonClick(object Sender)
		{
			if (mState != null)
			{
				mState.SearchValueType(LumpSumExpenseDetailState.VALUE_TYPE_LUMPSUM_EXPENSE, true);
			}
		}
		
		private void  ValidFromVDateField_UserChangedText(object Sender, System.EventArgs e)
		{
			mState.UpdateOldBo();
		}
		
		private void  LumpSumExpenseField_UserChangedText(object Sender, System.EventArgs e)
		{
			using (VFixed oldLumpSum = new VFixed(mState.GetOldLumpSumExpense()))
			{
				if (oldLumpSum > 0)
				{
					using (VFixed newLumpSum = new VFixed(LumpSumExpenseField.GetFixed()))
					using (VFixed percentIncrease = new VFixed((newLumpSum - oldLumpSum) * (100 / oldLumpSum)))
					{
						RateOfIncreaseField.SetFixed(percentIncrease);
					}
				}
				else
				{
					RateOfIncreaseField.SetFixed(new VFixed(0));
				}
			}
		}
		private void  RateOfIncreaseField_UserChangedText(object Sender, System.EventArgs e)
		{
			using (VFixed oldLumpSum = new VFixed(mState.GetOldLumpSumExpense()))
			{
				if (oldLumpSum > 0)
				{
					using (VFixed percentIncrease = new VFixed(RateOfIncreaseField.GetFixed()))
					using (VFixed newLumpSum = new VFixed(oldLumpSum + (((percentIncrease / 100) * oldLumpSum))))
					{
						LumpSumExpenseField.SetFixed(newLumpSum);
					}
				}
			}
		}
		#endregion
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
