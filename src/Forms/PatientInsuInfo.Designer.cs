using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Sunny.UI;
namespace DordaVik.Forms;

public class PatientInsuInfo : Form
{
	public DataTable dtDiseInfo;

	public DataTable dtTypeInfo;

	public JObject joSelectedInsuInfo;

	public DataTable dtPsnType;

	private UIPanel pnlBottom;

	private UIPanel pnlClient;

	private UIGroupBox gbBaseInfo;

	private UIButton uiButton1;

	private UITextBox tbBirthDay;

	private UITextBox tbAge;

	private UILabel lbAge;

	private UILabel lb1;

	private UITextBox tbPsnNO;

	private UITextBox tbNaty;

	private UILabel uiLabel27;

	private UILabel uiLabel28;

	private UITextBox tbCertNO;

	private UITextBox tbCertType;

	private UILabel uiLabel25;

	private UILabel uiLabel26;

	private UITextBox tbGend;

	private UITextBox tbName;

	private UILabel uiLabel20;

	private UILabel uiLabel21;

	private UIButton uiButton2;

	private UIGroupBox gbInsuInfo;

	public UIDataGridView dgvDiseInfo;

	private UIGroupBox gbPsnTypeinfo;

	private UITextBox tbMutualAiderName;

	private UILabel uiLabel17;

	private UITextBox tbMutualAiderCertNO;

	private UITextBox tbOutLimitPay;

	private UILabel uiLabel18;

	private UILabel uiLabel19;

	private UITextBox tbIsInWait;

	private UILabel uiLabel22;

	private UITextBox tbSpecDiseFlag;

	private UITextBox tbMedPsnType;

	private UILabel uiLabel13;

	private UILabel uiLabel9;

	private UITextBox tbMedCardNO;

	private UITextBox tbAdress;

	private UITextBox tbBusType;

	private UILabel uiLabel14;

	private UITextBox tbInHospState;

	private UILabel uiLabel15;

	private UILabel uiLabel10;

	private UITextBox tbPhone;

	private UILabel uiLabel11;

	private UILabel uiLabel16;

	private UITextBox tbDuty;

	private UILabel uiLabel12;

	private UITextBox tbPMedType;

	private UILabel uiLabel5;

	private UITextBox tbSubCenter;

	private UITextBox tbBalc;

	private UILabel uiLabel6;

	private UILabel uiLabel7;

	private UITextBox tbInsuStatus;

	private UILabel uiLabel8;

	private UITextBox tbOrganizationName;

	private UILabel uiLabel1;

	private UITextBox tbOrganizationNO;

	private UITextBox uiTextBox3;

	private UILabel uiLabel2;

	private UILabel uiLabel3;

	private UITextBox tbPsnType;

	private UILabel uiLabel4;

	private UITextBox tbMutualAiderNO;

	private UILabel uiLabel24;

	private UITextBox tbMutualAiderDivision;

	private UILabel uiLabel23;

	public UIDataGridView dgvPsnTypeInfo;

	private IContainer components = null;

	public PatientInsuInfo()
	{
		InitializeComponent();
	}

	public PatientInsuInfo(JObject jo)
	{
		InitializeComponent();
		if (jo["prm_ykc010"].HasValues)
		{
			if (jo["prm_ykc010"]["row"].Type == JTokenType.Array)
			{
				dtDiseInfo = (DataTable)jo["prm_ykc010"]["row"].ToObject(typeof(DataTable));
			}
			else
			{
				JArray jArray = new JArray();
				jArray.Add(jo["prm_ykc010"]["row"]);
				dtDiseInfo = (DataTable)jArray.ToObject(typeof(DataTable));
			}
		}
		else
		{
			JArray jArray2 = new JArray();
			dtDiseInfo = (DataTable)jArray2.ToObject(typeof(DataTable));
		}
		if (jo["prm_ykc296"].HasValues)
		{
			if (jo["prm_ykc296"]["row"].Type == JTokenType.Array)
			{
				dtPsnType = (DataTable)jo["prm_ykc296"]["row"].ToObject(typeof(DataTable));
			}
			else
			{
				JArray jArray3 = new JArray();
				jArray3.Add(jo["prm_ykc296"]["row"]);
				dtPsnType = (DataTable)jArray3.ToObject(typeof(DataTable));
			}
		}
		else
		{
			JArray jArray4 = new JArray();
			dtPsnType = (DataTable)jArray4.ToObject(typeof(DataTable));
		}
		tbName.Text = jo["prm_aac003"].ToString();
		tbPsnNO.Text = jo["prm_aac001"].ToString();
		tbGend.Text = jo["prm_aac004"].ToString();
		tbBirthDay.Text = jo["prm_aac006"].ToString();
		tbCertNO.Text = jo["prm_aac002"].ToString();
		tbAge.Text = jo["prm_akc023"].ToString();
		tbOrganizationNO.Text = jo["prm_aab001"].ToString();
		tbOrganizationName.Text = jo["prm_aab004"].ToString();
		tbInsuStatus.Text = jo["prm_aac031"].ToString();
		tbBalc.Text = jo["prm_akc087"].ToString();
		tbSubCenter.Text = jo["prm_yab003"].ToString();
		tbPMedType.Text = jo["prm_ykc280"].ToString();
		tbMedPsnType.Text = jo["prm_ykc281"].ToString();
		tbDuty.Text = jo["prm_aac020"].ToString();
		tbInHospState.Text = jo["prm_ykc023"].ToString();
		tbBusType.Text = jo["prm_ykc305"].ToString();
		tbPhone.Text = jo["prm_aae005"].ToString();
		tbAdress.Text = jo["prm_aae006"].ToString();
		tbMedCardNO.Text = jo["prm_yac005"].ToString();
		tbSpecDiseFlag.Text = jo["prm_symbol"].ToString();
		tbIsInWait.Text = jo["prm_ykc101"].ToString();
		tbOutLimitPay.Text = jo["prm_yka128"].ToString();
		if (jo["prm_auther_no"] != null)
		{
			tbMutualAiderNO.Text = jo["prm_auther_no"].ToString();
		}
		if (jo["prm_auther_certno"] != null)
		{
			tbMutualAiderCertNO.Text = jo["prm_auther_certno"].ToString();
		}
		if (jo["prm_auther_name"] != null)
		{
			tbMutualAiderName.Text = jo["prm_auther_name"].ToString();
		}
		if (jo["prm_auther_insu_admdvs"] != null)
		{
			tbMutualAiderDivision.Text = jo["prm_auther_insu_admdvs"].ToString();
		}
		setDgvPsnType();
		setDgvDiseInfo();
		dgvDiseInfo.DataSource = dtDiseInfo;
		dgvPsnTypeInfo.DataSource = dtPsnType;
	}

	private void AddDGVColumn(DataGridView dgv, string headerText, string dataPropertyName, int width = 120)
	{
		DataGridViewTextBoxColumn dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
		dataGridViewTextBoxColumn.HeaderText = headerText;
		dataGridViewTextBoxColumn.Width = width;
		dataGridViewTextBoxColumn.DataPropertyName = dataPropertyName;
		dataGridViewTextBoxColumn.Name = dataPropertyName;
		dgv.Columns.Add(dataGridViewTextBoxColumn);
	}

	private void setDgvPsnType()
	{
		AddDGVColumn(dgvPsnTypeInfo, "城乡居民类别", "ykc296", 80);
		AddDGVColumn(dgvPsnTypeInfo, "城乡居民类别名称", "YKC297", 200);
		AddDGVColumn(dgvPsnTypeInfo, "开始时间", "AAE030", 120);
		AddDGVColumn(dgvPsnTypeInfo, "结束时间", "AAE031", 120);
		dgvPsnTypeInfo.ColumnHeadersDefaultCellStyle.Font = new Font("宋体", 9f, FontStyle.Bold);
		dgvPsnTypeInfo.ColumnHeadersHeight = 40;
	}

	private void setDgvDiseInfo()
	{
		AddDGVColumn(dgvDiseInfo, "医院编码", "akb020", 80);
		AddDGVColumn(dgvDiseInfo, "分中心", "YAB003", 200);
		AddDGVColumn(dgvDiseInfo, "疾病编码", "YKA026", 120);
		AddDGVColumn(dgvDiseInfo, "病种名称", "YKA027", 120);
		AddDGVColumn(dgvDiseInfo, "开始时间", "AAE030", 120);
		AddDGVColumn(dgvDiseInfo, "结束时间", "AAE031", 120);
		AddDGVColumn(dgvDiseInfo, "拼音助记码", "YKA260", 60);
		AddDGVColumn(dgvDiseInfo, "病种标志名称", "YKD112", 120);
		AddDGVColumn(dgvDiseInfo, ">补助标准", "YKA068", 300);
		AddDGVColumn(dgvDiseInfo, ">病种标志编码", "YKD111", 300);
		dgvDiseInfo.ColumnHeadersDefaultCellStyle.Font = new Font("宋体", 9f, FontStyle.Bold);
		dgvDiseInfo.ColumnHeadersHeight = 40;
	}

	private void uiButton1_Click(object sender, EventArgs e)
	{
		joSelectedInsuInfo["prm_ykc296"] = "";
		if (dtPsnType.Rows.Count != 0)
		{
			Variables.Global.pat.patExtend.ykc296 = ((DataRowView)dgvPsnTypeInfo.CurrentRow.DataBoundItem)["ykc296"].ToString();
			joSelectedInsuInfo["prm_ykc296"] = Variables.Global.pat.patExtend.ykc296;
		}
		base.DialogResult = DialogResult.OK;
	}

	private void uiButton2_Click(object sender, EventArgs e)
	{
		base.DialogResult = DialogResult.Cancel;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
		pnlBottom = new UIPanel();
		uiButton2 = new UIButton();
		uiButton1 = new UIButton();
		pnlClient = new UIPanel();
		gbInsuInfo = new UIGroupBox();
		dgvDiseInfo = new UIDataGridView();
		gbPsnTypeinfo = new UIGroupBox();
		dgvPsnTypeInfo = new UIDataGridView();
		gbBaseInfo = new UIGroupBox();
		tbMutualAiderNO = new UITextBox();
		uiLabel24 = new UILabel();
		tbMutualAiderDivision = new UITextBox();
		uiLabel23 = new UILabel();
		tbMutualAiderName = new UITextBox();
		uiLabel17 = new UILabel();
		tbMutualAiderCertNO = new UITextBox();
		tbOutLimitPay = new UITextBox();
		uiLabel18 = new UILabel();
		uiLabel19 = new UILabel();
		tbIsInWait = new UITextBox();
		uiLabel22 = new UILabel();
		tbSpecDiseFlag = new UITextBox();
		tbMedPsnType = new UITextBox();
		uiLabel13 = new UILabel();
		uiLabel9 = new UILabel();
		tbMedCardNO = new UITextBox();
		tbAdress = new UITextBox();
		tbBusType = new UITextBox();
		uiLabel14 = new UILabel();
		tbInHospState = new UITextBox();
		uiLabel15 = new UILabel();
		uiLabel10 = new UILabel();
		tbPhone = new UITextBox();
		uiLabel11 = new UILabel();
		uiLabel16 = new UILabel();
		tbDuty = new UITextBox();
		uiLabel12 = new UILabel();
		tbPMedType = new UITextBox();
		uiLabel5 = new UILabel();
		tbSubCenter = new UITextBox();
		tbBalc = new UITextBox();
		uiLabel6 = new UILabel();
		uiLabel7 = new UILabel();
		tbInsuStatus = new UITextBox();
		uiLabel8 = new UILabel();
		tbOrganizationName = new UITextBox();
		uiLabel1 = new UILabel();
		tbOrganizationNO = new UITextBox();
		uiTextBox3 = new UITextBox();
		uiLabel2 = new UILabel();
		uiLabel3 = new UILabel();
		tbPsnType = new UITextBox();
		uiLabel4 = new UILabel();
		tbBirthDay = new UITextBox();
		tbAge = new UITextBox();
		lbAge = new UILabel();
		lb1 = new UILabel();
		tbPsnNO = new UITextBox();
		tbNaty = new UITextBox();
		uiLabel27 = new UILabel();
		uiLabel28 = new UILabel();
		tbCertNO = new UITextBox();
		tbCertType = new UITextBox();
		uiLabel25 = new UILabel();
		uiLabel26 = new UILabel();
		tbGend = new UITextBox();
		tbName = new UITextBox();
		uiLabel20 = new UILabel();
		uiLabel21 = new UILabel();
		pnlBottom.SuspendLayout();
		pnlClient.SuspendLayout();
		gbInsuInfo.SuspendLayout();
		((ISupportInitialize)dgvDiseInfo).BeginInit();
		gbPsnTypeinfo.SuspendLayout();
		((ISupportInitialize)dgvPsnTypeInfo).BeginInit();
		gbBaseInfo.SuspendLayout();
		SuspendLayout();
		pnlBottom.Controls.Add(uiButton2);
		pnlBottom.Controls.Add(uiButton1);
		pnlBottom.Dock = DockStyle.Bottom;
		pnlBottom.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
		pnlBottom.Location = new Point(0, 509);
		pnlBottom.Margin = new Padding(4, 5, 4, 5);
		pnlBottom.MinimumSize = new Size(1, 1);
		pnlBottom.Name = "pnlBottom";
		pnlBottom.Size = new Size(1175, 40);
		pnlBottom.TabIndex = 0;
		pnlBottom.Text = null;
		pnlBottom.TextAlignment = ContentAlignment.MiddleCenter;
		pnlBottom.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		uiButton2.Cursor = Cursors.Hand;
		uiButton2.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		uiButton2.Location = new Point(980, 6);
		uiButton2.MinimumSize = new Size(1, 1);
		uiButton2.Name = "uiButton2";
		uiButton2.Size = new Size(90, 26);
		uiButton2.TabIndex = 2;
		uiButton2.Text = "放弃";
		uiButton2.TipsFont = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
		uiButton2.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		uiButton2.Click += uiButton2_Click;
		uiButton1.Cursor = Cursors.Hand;
		uiButton1.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		uiButton1.Location = new Point(861, 6);
		uiButton1.MinimumSize = new Size(1, 1);
		uiButton1.Name = "uiButton1";
		uiButton1.Size = new Size(90, 26);
		uiButton1.TabIndex = 1;
		uiButton1.Text = "确定";
		uiButton1.TipsFont = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
		uiButton1.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		uiButton1.Click += uiButton1_Click;
		pnlClient.Controls.Add(gbInsuInfo);
		pnlClient.Controls.Add(gbPsnTypeinfo);
		pnlClient.Controls.Add(gbBaseInfo);
		pnlClient.Dock = DockStyle.Fill;
		pnlClient.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
		pnlClient.Location = new Point(0, 0);
		pnlClient.Margin = new Padding(4, 5, 4, 5);
		pnlClient.MinimumSize = new Size(1, 1);
		pnlClient.Name = "pnlClient";
		pnlClient.Size = new Size(1175, 509);
		pnlClient.TabIndex = 1;
		pnlClient.Text = null;
		pnlClient.TextAlignment = ContentAlignment.MiddleCenter;
		pnlClient.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		gbInsuInfo.Controls.Add(dgvDiseInfo);
		gbInsuInfo.Dock = DockStyle.Fill;
		gbInsuInfo.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		gbInsuInfo.Location = new Point(0, 282);
		gbInsuInfo.Margin = new Padding(4, 5, 4, 5);
		gbInsuInfo.MinimumSize = new Size(1, 1);
		gbInsuInfo.Name = "gbInsuInfo";
		gbInsuInfo.Padding = new Padding(0, 32, 0, 0);
		gbInsuInfo.Size = new Size(1175, 124);
		gbInsuInfo.TabIndex = 1;
		gbInsuInfo.Text = "病种信息";
		gbInsuInfo.TextAlignment = ContentAlignment.MiddleCenter;
		gbInsuInfo.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		dgvDiseInfo.AllowUserToAddRows = false;
		dataGridViewCellStyle1.BackColor = Color.FromArgb(243, 249, 255);
		dgvDiseInfo.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
		dgvDiseInfo.BackgroundColor = Color.FromArgb(243, 249, 255);
		dgvDiseInfo.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
		dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
		dataGridViewCellStyle2.BackColor = Color.FromArgb(80, 160, 255);
		dataGridViewCellStyle2.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
		dataGridViewCellStyle2.ForeColor = Color.White;
		dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(80, 160, 255);
		dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
		dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
		dgvDiseInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
		dgvDiseInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle3.BackColor = Color.White;
		dataGridViewCellStyle3.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
		dataGridViewCellStyle3.ForeColor = Color.FromArgb(48, 48, 48);
		dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(220, 236, 255);
		dataGridViewCellStyle3.SelectionForeColor = Color.FromArgb(48, 48, 48);
		dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
		dgvDiseInfo.DefaultCellStyle = dataGridViewCellStyle3;
		dgvDiseInfo.Dock = DockStyle.Fill;
		dgvDiseInfo.EnableHeadersVisualStyles = false;
		dgvDiseInfo.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
		dgvDiseInfo.GridColor = Color.FromArgb(104, 173, 255);
		dgvDiseInfo.Location = new Point(0, 32);
		dgvDiseInfo.Name = "dgvDiseInfo";
		dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle4.BackColor = Color.FromArgb(243, 249, 255);
		dataGridViewCellStyle4.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
		dataGridViewCellStyle4.ForeColor = Color.FromArgb(48, 48, 48);
		dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(80, 160, 255);
		dataGridViewCellStyle4.SelectionForeColor = Color.FromArgb(48, 48, 48);
		dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
		dgvDiseInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
		dataGridViewCellStyle5.BackColor = Color.White;
		dataGridViewCellStyle5.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
		dataGridViewCellStyle5.ForeColor = Color.FromArgb(48, 48, 48);
		dataGridViewCellStyle5.SelectionBackColor = Color.FromArgb(220, 236, 255);
		dataGridViewCellStyle5.SelectionForeColor = Color.FromArgb(48, 48, 48);
		dgvDiseInfo.RowsDefaultCellStyle = dataGridViewCellStyle5;
		dgvDiseInfo.RowTemplate.Height = 23;
		dgvDiseInfo.SelectedIndex = -1;
		dgvDiseInfo.Size = new Size(1175, 92);
		dgvDiseInfo.TabIndex = 2;
		dgvDiseInfo.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		gbPsnTypeinfo.Controls.Add(dgvPsnTypeInfo);
		gbPsnTypeinfo.Dock = DockStyle.Bottom;
		gbPsnTypeinfo.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		gbPsnTypeinfo.Location = new Point(0, 406);
		gbPsnTypeinfo.Margin = new Padding(4, 5, 4, 5);
		gbPsnTypeinfo.MinimumSize = new Size(1, 1);
		gbPsnTypeinfo.Name = "gbPsnTypeinfo";
		gbPsnTypeinfo.Padding = new Padding(0, 32, 0, 0);
		gbPsnTypeinfo.Size = new Size(1175, 103);
		gbPsnTypeinfo.TabIndex = 2;
		gbPsnTypeinfo.Text = "身份类别信息";
		gbPsnTypeinfo.TextAlignment = ContentAlignment.MiddleCenter;
		gbPsnTypeinfo.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		dgvPsnTypeInfo.AllowUserToAddRows = false;
		dataGridViewCellStyle6.BackColor = Color.FromArgb(243, 249, 255);
		dgvPsnTypeInfo.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
		dgvPsnTypeInfo.BackgroundColor = Color.FromArgb(243, 249, 255);
		dgvPsnTypeInfo.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
		dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
		dataGridViewCellStyle7.BackColor = Color.FromArgb(80, 160, 255);
		dataGridViewCellStyle7.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
		dataGridViewCellStyle7.ForeColor = Color.White;
		dataGridViewCellStyle7.SelectionBackColor = Color.FromArgb(80, 160, 255);
		dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
		dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
		dgvPsnTypeInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
		dgvPsnTypeInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle8.BackColor = Color.White;
		dataGridViewCellStyle8.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
		dataGridViewCellStyle8.ForeColor = Color.FromArgb(48, 48, 48);
		dataGridViewCellStyle8.SelectionBackColor = Color.FromArgb(220, 236, 255);
		dataGridViewCellStyle8.SelectionForeColor = Color.FromArgb(48, 48, 48);
		dataGridViewCellStyle8.WrapMode = DataGridViewTriState.False;
		dgvPsnTypeInfo.DefaultCellStyle = dataGridViewCellStyle8;
		dgvPsnTypeInfo.Dock = DockStyle.Fill;
		dgvPsnTypeInfo.EnableHeadersVisualStyles = false;
		dgvPsnTypeInfo.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
		dgvPsnTypeInfo.GridColor = Color.FromArgb(104, 173, 255);
		dgvPsnTypeInfo.Location = new Point(0, 32);
		dgvPsnTypeInfo.Name = "dgvPsnTypeInfo";
		dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle9.BackColor = Color.FromArgb(243, 249, 255);
		dataGridViewCellStyle9.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
		dataGridViewCellStyle9.ForeColor = Color.FromArgb(48, 48, 48);
		dataGridViewCellStyle9.SelectionBackColor = Color.FromArgb(80, 160, 255);
		dataGridViewCellStyle9.SelectionForeColor = Color.FromArgb(48, 48, 48);
		dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
		dgvPsnTypeInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
		dataGridViewCellStyle10.BackColor = Color.White;
		dataGridViewCellStyle10.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
		dataGridViewCellStyle10.ForeColor = Color.FromArgb(48, 48, 48);
		dataGridViewCellStyle10.SelectionBackColor = Color.FromArgb(220, 236, 255);
		dataGridViewCellStyle10.SelectionForeColor = Color.FromArgb(48, 48, 48);
		dgvPsnTypeInfo.RowsDefaultCellStyle = dataGridViewCellStyle10;
		dgvPsnTypeInfo.RowTemplate.Height = 23;
		dgvPsnTypeInfo.SelectedIndex = -1;
		dgvPsnTypeInfo.Size = new Size(1175, 71);
		dgvPsnTypeInfo.TabIndex = 3;
		dgvPsnTypeInfo.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		gbBaseInfo.Controls.Add(tbMutualAiderNO);
		gbBaseInfo.Controls.Add(uiLabel24);
		gbBaseInfo.Controls.Add(tbMutualAiderDivision);
		gbBaseInfo.Controls.Add(uiLabel23);
		gbBaseInfo.Controls.Add(tbMutualAiderName);
		gbBaseInfo.Controls.Add(uiLabel17);
		gbBaseInfo.Controls.Add(tbMutualAiderCertNO);
		gbBaseInfo.Controls.Add(tbOutLimitPay);
		gbBaseInfo.Controls.Add(uiLabel18);
		gbBaseInfo.Controls.Add(uiLabel19);
		gbBaseInfo.Controls.Add(tbIsInWait);
		gbBaseInfo.Controls.Add(uiLabel22);
		gbBaseInfo.Controls.Add(tbSpecDiseFlag);
		gbBaseInfo.Controls.Add(tbMedPsnType);
		gbBaseInfo.Controls.Add(uiLabel13);
		gbBaseInfo.Controls.Add(uiLabel9);
		gbBaseInfo.Controls.Add(tbMedCardNO);
		gbBaseInfo.Controls.Add(tbAdress);
		gbBaseInfo.Controls.Add(tbBusType);
		gbBaseInfo.Controls.Add(uiLabel14);
		gbBaseInfo.Controls.Add(tbInHospState);
		gbBaseInfo.Controls.Add(uiLabel15);
		gbBaseInfo.Controls.Add(uiLabel10);
		gbBaseInfo.Controls.Add(tbPhone);
		gbBaseInfo.Controls.Add(uiLabel11);
		gbBaseInfo.Controls.Add(uiLabel16);
		gbBaseInfo.Controls.Add(tbDuty);
		gbBaseInfo.Controls.Add(uiLabel12);
		gbBaseInfo.Controls.Add(tbPMedType);
		gbBaseInfo.Controls.Add(uiLabel5);
		gbBaseInfo.Controls.Add(tbSubCenter);
		gbBaseInfo.Controls.Add(tbBalc);
		gbBaseInfo.Controls.Add(uiLabel6);
		gbBaseInfo.Controls.Add(uiLabel7);
		gbBaseInfo.Controls.Add(tbInsuStatus);
		gbBaseInfo.Controls.Add(uiLabel8);
		gbBaseInfo.Controls.Add(tbOrganizationName);
		gbBaseInfo.Controls.Add(uiLabel1);
		gbBaseInfo.Controls.Add(tbOrganizationNO);
		gbBaseInfo.Controls.Add(uiTextBox3);
		gbBaseInfo.Controls.Add(uiLabel2);
		gbBaseInfo.Controls.Add(uiLabel3);
		gbBaseInfo.Controls.Add(tbPsnType);
		gbBaseInfo.Controls.Add(uiLabel4);
		gbBaseInfo.Controls.Add(tbBirthDay);
		gbBaseInfo.Controls.Add(tbAge);
		gbBaseInfo.Controls.Add(lbAge);
		gbBaseInfo.Controls.Add(lb1);
		gbBaseInfo.Controls.Add(tbPsnNO);
		gbBaseInfo.Controls.Add(tbNaty);
		gbBaseInfo.Controls.Add(uiLabel27);
		gbBaseInfo.Controls.Add(uiLabel28);
		gbBaseInfo.Controls.Add(tbCertNO);
		gbBaseInfo.Controls.Add(tbCertType);
		gbBaseInfo.Controls.Add(uiLabel25);
		gbBaseInfo.Controls.Add(uiLabel26);
		gbBaseInfo.Controls.Add(tbGend);
		gbBaseInfo.Controls.Add(tbName);
		gbBaseInfo.Controls.Add(uiLabel20);
		gbBaseInfo.Controls.Add(uiLabel21);
		gbBaseInfo.Dock = DockStyle.Top;
		gbBaseInfo.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		gbBaseInfo.Location = new Point(0, 0);
		gbBaseInfo.Margin = new Padding(4, 5, 4, 5);
		gbBaseInfo.MinimumSize = new Size(1, 1);
		gbBaseInfo.Name = "gbBaseInfo";
		gbBaseInfo.Padding = new Padding(0, 32, 0, 0);
		gbBaseInfo.Size = new Size(1175, 282);
		gbBaseInfo.TabIndex = 0;
		gbBaseInfo.Text = "基本信息";
		gbBaseInfo.TextAlignment = ContentAlignment.MiddleCenter;
		gbBaseInfo.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		tbMutualAiderNO.Cursor = Cursors.IBeam;
		tbMutualAiderNO.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		tbMutualAiderNO.Location = new Point(764, 168);
		tbMutualAiderNO.Margin = new Padding(4, 5, 4, 5);
		tbMutualAiderNO.MinimumSize = new Size(1, 16);
		tbMutualAiderNO.Name = "tbMutualAiderNO";
		tbMutualAiderNO.ShowText = false;
		tbMutualAiderNO.Size = new Size(126, 25);
		tbMutualAiderNO.TabIndex = 113;
		tbMutualAiderNO.TextAlignment = ContentAlignment.MiddleLeft;
		tbMutualAiderNO.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		uiLabel24.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		uiLabel24.Location = new Point(674, 170);
		uiLabel24.Name = "uiLabel24";
		uiLabel24.Size = new Size(83, 23);
		uiLabel24.TabIndex = 114;
		uiLabel24.Text = "共济人编码";
		uiLabel24.TextAlign = ContentAlignment.MiddleLeft;
		uiLabel24.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		tbMutualAiderDivision.Cursor = Cursors.IBeam;
		tbMutualAiderDivision.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		tbMutualAiderDivision.Location = new Point(764, 203);
		tbMutualAiderDivision.Margin = new Padding(4, 5, 4, 5);
		tbMutualAiderDivision.MinimumSize = new Size(1, 16);
		tbMutualAiderDivision.Name = "tbMutualAiderDivision";
		tbMutualAiderDivision.ShowText = false;
		tbMutualAiderDivision.Size = new Size(126, 25);
		tbMutualAiderDivision.TabIndex = 111;
		tbMutualAiderDivision.TextAlignment = ContentAlignment.MiddleLeft;
		tbMutualAiderDivision.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		uiLabel23.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		uiLabel23.Location = new Point(674, 205);
		uiLabel23.Name = "uiLabel23";
		uiLabel23.Size = new Size(83, 23);
		uiLabel23.TabIndex = 112;
		uiLabel23.Text = "共济人区划";
		uiLabel23.TextAlign = ContentAlignment.MiddleLeft;
		uiLabel23.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		tbMutualAiderName.Cursor = Cursors.IBeam;
		tbMutualAiderName.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		tbMutualAiderName.Location = new Point(1010, 168);
		tbMutualAiderName.Margin = new Padding(4, 5, 4, 5);
		tbMutualAiderName.MinimumSize = new Size(1, 16);
		tbMutualAiderName.Name = "tbMutualAiderName";
		tbMutualAiderName.ShowText = false;
		tbMutualAiderName.Size = new Size(126, 25);
		tbMutualAiderName.TabIndex = 109;
		tbMutualAiderName.TextAlignment = ContentAlignment.MiddleLeft;
		tbMutualAiderName.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		uiLabel17.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		uiLabel17.Location = new Point(935, 170);
		uiLabel17.Name = "uiLabel17";
		uiLabel17.Size = new Size(92, 23);
		uiLabel17.TabIndex = 110;
		uiLabel17.Text = "共济人姓名";
		uiLabel17.TextAlign = ContentAlignment.MiddleLeft;
		uiLabel17.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		tbMutualAiderCertNO.Cursor = Cursors.IBeam;
		tbMutualAiderCertNO.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		tbMutualAiderCertNO.Location = new Point(779, 133);
		tbMutualAiderCertNO.Margin = new Padding(4, 5, 4, 5);
		tbMutualAiderCertNO.MinimumSize = new Size(1, 16);
		tbMutualAiderCertNO.Name = "tbMutualAiderCertNO";
		tbMutualAiderCertNO.ShowText = false;
		tbMutualAiderCertNO.Size = new Size(370, 25);
		tbMutualAiderCertNO.TabIndex = 108;
		tbMutualAiderCertNO.TextAlignment = ContentAlignment.MiddleLeft;
		tbMutualAiderCertNO.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		tbOutLimitPay.Cursor = Cursors.IBeam;
		tbOutLimitPay.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		tbOutLimitPay.Location = new Point(315, 242);
		tbOutLimitPay.Margin = new Padding(4, 5, 4, 5);
		tbOutLimitPay.MinimumSize = new Size(1, 16);
		tbOutLimitPay.Name = "tbOutLimitPay";
		tbOutLimitPay.ShowText = false;
		tbOutLimitPay.Size = new Size(58, 25);
		tbOutLimitPay.TabIndex = 107;
		tbOutLimitPay.TextAlignment = ContentAlignment.MiddleLeft;
		tbOutLimitPay.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		uiLabel18.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		uiLabel18.Location = new Point(672, 135);
		uiLabel18.Name = "uiLabel18";
		uiLabel18.Size = new Size(100, 23);
		uiLabel18.TabIndex = 106;
		uiLabel18.Text = "共济人证件号码";
		uiLabel18.TextAlign = ContentAlignment.MiddleLeft;
		uiLabel18.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		uiLabel19.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		uiLabel19.Location = new Point(180, 246);
		uiLabel19.Name = "uiLabel19";
		uiLabel19.Size = new Size(121, 23);
		uiLabel19.TabIndex = 105;
		uiLabel19.Text = "居民门诊统筹限额已累计金额";
		uiLabel19.TextAlign = ContentAlignment.MiddleLeft;
		uiLabel19.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		tbIsInWait.Cursor = Cursors.IBeam;
		tbIsInWait.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		tbIsInWait.Location = new Point(105, 242);
		tbIsInWait.Margin = new Padding(4, 5, 4, 5);
		tbIsInWait.MinimumSize = new Size(1, 16);
		tbIsInWait.Name = "tbIsInWait";
		tbIsInWait.ShowText = false;
		tbIsInWait.Size = new Size(71, 25);
		tbIsInWait.TabIndex = 104;
		tbIsInWait.TextAlignment = ContentAlignment.MiddleLeft;
		tbIsInWait.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		uiLabel22.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		uiLabel22.Location = new Point(-4, 242);
		uiLabel22.Name = "uiLabel22";
		uiLabel22.Size = new Size(102, 23);
		uiLabel22.TabIndex = 103;
		uiLabel22.Text = "是否待遇等待期";
		uiLabel22.TextAlign = ContentAlignment.MiddleLeft;
		uiLabel22.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		tbSpecDiseFlag.Cursor = Cursors.IBeam;
		tbSpecDiseFlag.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		tbSpecDiseFlag.Location = new Point(465, 242);
		tbSpecDiseFlag.Margin = new Padding(4, 5, 4, 5);
		tbSpecDiseFlag.MinimumSize = new Size(1, 16);
		tbSpecDiseFlag.Name = "tbSpecDiseFlag";
		tbSpecDiseFlag.ShowText = false;
		tbSpecDiseFlag.Size = new Size(126, 25);
		tbSpecDiseFlag.TabIndex = 85;
		tbSpecDiseFlag.TextAlignment = ContentAlignment.MiddleLeft;
		tbSpecDiseFlag.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		tbMedPsnType.Cursor = Cursors.IBeam;
		tbMedPsnType.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		tbMedPsnType.Location = new Point(1023, 67);
		tbMedPsnType.Margin = new Padding(4, 5, 4, 5);
		tbMedPsnType.MinimumSize = new Size(1, 16);
		tbMedPsnType.Name = "tbMedPsnType";
		tbMedPsnType.ShowText = false;
		tbMedPsnType.Size = new Size(126, 25);
		tbMedPsnType.TabIndex = 101;
		tbMedPsnType.TextAlignment = ContentAlignment.MiddleLeft;
		tbMedPsnType.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		uiLabel13.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		uiLabel13.Location = new Point(390, 249);
		uiLabel13.Name = "uiLabel13";
		uiLabel13.Size = new Size(68, 23);
		uiLabel13.TabIndex = 86;
		uiLabel13.Text = "特殊病标识";
		uiLabel13.TextAlign = ContentAlignment.MiddleLeft;
		uiLabel13.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		uiLabel9.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		uiLabel9.Location = new Point(3, 172);
		uiLabel9.Name = "uiLabel9";
		uiLabel9.Size = new Size(68, 23);
		uiLabel9.TabIndex = 102;
		uiLabel9.Text = "行政职务";
		uiLabel9.TextAlign = ContentAlignment.MiddleLeft;
		uiLabel9.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		tbMedCardNO.Cursor = Cursors.IBeam;
		tbMedCardNO.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		tbMedCardNO.Location = new Point(465, 205);
		tbMedCardNO.Margin = new Padding(4, 5, 4, 5);
		tbMedCardNO.MinimumSize = new Size(1, 16);
		tbMedCardNO.Name = "tbMedCardNO";
		tbMedCardNO.ShowText = false;
		tbMedCardNO.Size = new Size(200, 25);
		tbMedCardNO.TabIndex = 84;
		tbMedCardNO.TextAlignment = ContentAlignment.MiddleLeft;
		tbMedCardNO.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		tbAdress.Cursor = Cursors.IBeam;
		tbAdress.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		tbAdress.Location = new Point(273, 205);
		tbAdress.Margin = new Padding(4, 5, 4, 5);
		tbAdress.MinimumSize = new Size(1, 16);
		tbAdress.Name = "tbAdress";
		tbAdress.ShowText = false;
		tbAdress.Size = new Size(100, 25);
		tbAdress.TabIndex = 83;
		tbAdress.TextAlignment = ContentAlignment.MiddleLeft;
		tbAdress.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		tbBusType.Cursor = Cursors.IBeam;
		tbBusType.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		tbBusType.Location = new Point(465, 170);
		tbBusType.Margin = new Padding(4, 5, 4, 5);
		tbBusType.MinimumSize = new Size(1, 16);
		tbBusType.Name = "tbBusType";
		tbBusType.ShowText = false;
		tbBusType.Size = new Size(200, 25);
		tbBusType.TabIndex = 100;
		tbBusType.TextAlignment = ContentAlignment.MiddleLeft;
		tbBusType.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		uiLabel14.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		uiLabel14.Location = new Point(380, 207);
		uiLabel14.Name = "uiLabel14";
		uiLabel14.Size = new Size(78, 23);
		uiLabel14.TabIndex = 82;
		uiLabel14.Text = "社保卡卡号";
		uiLabel14.TextAlign = ContentAlignment.MiddleLeft;
		uiLabel14.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		tbInHospState.Cursor = Cursors.IBeam;
		tbInHospState.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		tbInHospState.Location = new Point(273, 170);
		tbInHospState.Margin = new Padding(4, 5, 4, 5);
		tbInHospState.MinimumSize = new Size(1, 16);
		tbInHospState.Name = "tbInHospState";
		tbInHospState.ShowText = false;
		tbInHospState.Size = new Size(100, 25);
		tbInHospState.TabIndex = 99;
		tbInHospState.TextAlignment = ContentAlignment.MiddleLeft;
		tbInHospState.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		uiLabel15.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		uiLabel15.Location = new Point(193, 207);
		uiLabel15.Name = "uiLabel15";
		uiLabel15.Size = new Size(73, 23);
		uiLabel15.TabIndex = 81;
		uiLabel15.Text = "地址";
		uiLabel15.TextAlign = ContentAlignment.MiddleLeft;
		uiLabel15.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		uiLabel10.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		uiLabel10.Location = new Point(380, 172);
		uiLabel10.Name = "uiLabel10";
		uiLabel10.Size = new Size(78, 23);
		uiLabel10.TabIndex = 98;
		uiLabel10.Text = "业务类型";
		uiLabel10.TextAlign = ContentAlignment.MiddleLeft;
		uiLabel10.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		tbPhone.Cursor = Cursors.IBeam;
		tbPhone.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		tbPhone.Location = new Point(80, 205);
		tbPhone.Margin = new Padding(4, 5, 4, 5);
		tbPhone.MinimumSize = new Size(1, 16);
		tbPhone.Name = "tbPhone";
		tbPhone.ShowText = false;
		tbPhone.Size = new Size(100, 25);
		tbPhone.TabIndex = 80;
		tbPhone.TextAlignment = ContentAlignment.MiddleLeft;
		tbPhone.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		uiLabel11.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		uiLabel11.Location = new Point(180, 170);
		uiLabel11.Name = "uiLabel11";
		uiLabel11.Size = new Size(93, 23);
		uiLabel11.TabIndex = 97;
		uiLabel11.Text = "当前住院状态";
		uiLabel11.TextAlign = ContentAlignment.MiddleLeft;
		uiLabel11.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		uiLabel16.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		uiLabel16.Location = new Point(12, 207);
		uiLabel16.Name = "uiLabel16";
		uiLabel16.Size = new Size(61, 23);
		uiLabel16.TabIndex = 79;
		uiLabel16.Text = "电话";
		uiLabel16.TextAlign = ContentAlignment.MiddleLeft;
		uiLabel16.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		tbDuty.Cursor = Cursors.IBeam;
		tbDuty.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		tbDuty.Location = new Point(80, 170);
		tbDuty.Margin = new Padding(4, 5, 4, 5);
		tbDuty.MinimumSize = new Size(1, 16);
		tbDuty.Name = "tbDuty";
		tbDuty.ShowText = false;
		tbDuty.Size = new Size(100, 25);
		tbDuty.TabIndex = 96;
		tbDuty.TextAlignment = ContentAlignment.MiddleLeft;
		tbDuty.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		uiLabel12.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		uiLabel12.Location = new Point(885, 67);
		uiLabel12.Name = "uiLabel12";
		uiLabel12.Size = new Size(131, 23);
		uiLabel12.TabIndex = 95;
		uiLabel12.Text = "居民医疗人员身份";
		uiLabel12.TextAlign = ContentAlignment.MiddleLeft;
		uiLabel12.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		tbPMedType.Cursor = Cursors.IBeam;
		tbPMedType.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		tbPMedType.Location = new Point(1023, 25);
		tbPMedType.Margin = new Padding(4, 5, 4, 5);
		tbPMedType.MinimumSize = new Size(1, 16);
		tbPMedType.Name = "tbPMedType";
		tbPMedType.ShowText = false;
		tbPMedType.Size = new Size(126, 25);
		tbPMedType.TabIndex = 93;
		tbPMedType.TextAlignment = ContentAlignment.MiddleLeft;
		tbPMedType.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		uiLabel5.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		uiLabel5.Location = new Point(885, 27);
		uiLabel5.Name = "uiLabel5";
		uiLabel5.Size = new Size(131, 23);
		uiLabel5.TabIndex = 94;
		uiLabel5.Text = "居民医疗人员类别";
		uiLabel5.TextAlign = ContentAlignment.MiddleLeft;
		uiLabel5.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		tbSubCenter.Cursor = Cursors.IBeam;
		tbSubCenter.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		tbSubCenter.Location = new Point(465, 135);
		tbSubCenter.Margin = new Padding(4, 5, 4, 5);
		tbSubCenter.MinimumSize = new Size(1, 16);
		tbSubCenter.Name = "tbSubCenter";
		tbSubCenter.ShowText = false;
		tbSubCenter.Size = new Size(200, 25);
		tbSubCenter.TabIndex = 92;
		tbSubCenter.TextAlignment = ContentAlignment.MiddleLeft;
		tbSubCenter.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		tbBalc.Cursor = Cursors.IBeam;
		tbBalc.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		tbBalc.Location = new Point(274, 135);
		tbBalc.Margin = new Padding(4, 5, 4, 5);
		tbBalc.MinimumSize = new Size(1, 16);
		tbBalc.Name = "tbBalc";
		tbBalc.ShowText = false;
		tbBalc.Size = new Size(95, 25);
		tbBalc.TabIndex = 91;
		tbBalc.TextAlignment = ContentAlignment.MiddleLeft;
		tbBalc.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		uiLabel6.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		uiLabel6.Location = new Point(380, 137);
		uiLabel6.Name = "uiLabel6";
		uiLabel6.Size = new Size(78, 23);
		uiLabel6.TabIndex = 90;
		uiLabel6.Text = "分中心";
		uiLabel6.TextAlign = ContentAlignment.MiddleLeft;
		uiLabel6.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		uiLabel7.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		uiLabel7.Location = new Point(186, 137);
		uiLabel7.Name = "uiLabel7";
		uiLabel7.Size = new Size(96, 23);
		uiLabel7.TabIndex = 89;
		uiLabel7.Text = "账户余额";
		uiLabel7.TextAlign = ContentAlignment.MiddleLeft;
		uiLabel7.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		tbInsuStatus.Cursor = Cursors.IBeam;
		tbInsuStatus.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		tbInsuStatus.Location = new Point(80, 135);
		tbInsuStatus.Margin = new Padding(4, 5, 4, 5);
		tbInsuStatus.MinimumSize = new Size(1, 16);
		tbInsuStatus.Name = "tbInsuStatus";
		tbInsuStatus.ShowText = false;
		tbInsuStatus.Size = new Size(100, 25);
		tbInsuStatus.TabIndex = 88;
		tbInsuStatus.TextAlignment = ContentAlignment.MiddleLeft;
		tbInsuStatus.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		uiLabel8.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		uiLabel8.Location = new Point(12, 137);
		uiLabel8.Name = "uiLabel8";
		uiLabel8.Size = new Size(61, 23);
		uiLabel8.TabIndex = 87;
		uiLabel8.Text = "参保状态";
		uiLabel8.TextAlign = ContentAlignment.MiddleLeft;
		uiLabel8.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		tbOrganizationName.Cursor = Cursors.IBeam;
		tbOrganizationName.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		tbOrganizationName.Location = new Point(747, 100);
		tbOrganizationName.Margin = new Padding(4, 5, 4, 5);
		tbOrganizationName.MinimumSize = new Size(1, 16);
		tbOrganizationName.Name = "tbOrganizationName";
		tbOrganizationName.ShowText = false;
		tbOrganizationName.Size = new Size(402, 25);
		tbOrganizationName.TabIndex = 85;
		tbOrganizationName.TextAlignment = ContentAlignment.MiddleLeft;
		tbOrganizationName.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		uiLabel1.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		uiLabel1.Location = new Point(672, 102);
		uiLabel1.Name = "uiLabel1";
		uiLabel1.Size = new Size(68, 23);
		uiLabel1.TabIndex = 86;
		uiLabel1.Text = "单位名称";
		uiLabel1.TextAlign = ContentAlignment.MiddleLeft;
		uiLabel1.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		tbOrganizationNO.Cursor = Cursors.IBeam;
		tbOrganizationNO.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		tbOrganizationNO.Location = new Point(465, 100);
		tbOrganizationNO.Margin = new Padding(4, 5, 4, 5);
		tbOrganizationNO.MinimumSize = new Size(1, 16);
		tbOrganizationNO.Name = "tbOrganizationNO";
		tbOrganizationNO.ShowText = false;
		tbOrganizationNO.Size = new Size(200, 25);
		tbOrganizationNO.TabIndex = 84;
		tbOrganizationNO.TextAlignment = ContentAlignment.MiddleLeft;
		tbOrganizationNO.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		uiTextBox3.Cursor = Cursors.IBeam;
		uiTextBox3.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		uiTextBox3.Location = new Point(273, 100);
		uiTextBox3.Margin = new Padding(4, 5, 4, 5);
		uiTextBox3.MinimumSize = new Size(1, 16);
		uiTextBox3.Name = "uiTextBox3";
		uiTextBox3.ShowText = false;
		uiTextBox3.Size = new Size(100, 25);
		uiTextBox3.TabIndex = 83;
		uiTextBox3.TextAlignment = ContentAlignment.MiddleLeft;
		uiTextBox3.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		uiLabel2.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		uiLabel2.Location = new Point(380, 102);
		uiLabel2.Name = "uiLabel2";
		uiLabel2.Size = new Size(78, 23);
		uiLabel2.TabIndex = 82;
		uiLabel2.Text = "单位编码";
		uiLabel2.TextAlign = ContentAlignment.MiddleLeft;
		uiLabel2.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		uiLabel3.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		uiLabel3.Location = new Point(187, 102);
		uiLabel3.Name = "uiLabel3";
		uiLabel3.Size = new Size(99, 23);
		uiLabel3.TabIndex = 81;
		uiLabel3.Text = "医疗人员类别";
		uiLabel3.TextAlign = ContentAlignment.MiddleLeft;
		uiLabel3.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		tbPsnType.Cursor = Cursors.IBeam;
		tbPsnType.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		tbPsnType.Location = new Point(80, 100);
		tbPsnType.Margin = new Padding(4, 5, 4, 5);
		tbPsnType.MinimumSize = new Size(1, 16);
		tbPsnType.Name = "tbPsnType";
		tbPsnType.ShowText = false;
		tbPsnType.Size = new Size(100, 25);
		tbPsnType.TabIndex = 80;
		tbPsnType.TextAlignment = ContentAlignment.MiddleLeft;
		tbPsnType.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		uiLabel4.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		uiLabel4.Location = new Point(12, 102);
		uiLabel4.Name = "uiLabel4";
		uiLabel4.Size = new Size(61, 23);
		uiLabel4.TabIndex = 79;
		uiLabel4.Text = "人员类别";
		uiLabel4.TextAlign = ContentAlignment.MiddleLeft;
		uiLabel4.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		tbBirthDay.Cursor = Cursors.IBeam;
		tbBirthDay.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		tbBirthDay.Location = new Point(747, 32);
		tbBirthDay.Margin = new Padding(4, 5, 4, 5);
		tbBirthDay.MinimumSize = new Size(1, 16);
		tbBirthDay.Name = "tbBirthDay";
		tbBirthDay.ShowText = false;
		tbBirthDay.Size = new Size(126, 25);
		tbBirthDay.TabIndex = 75;
		tbBirthDay.TextAlignment = ContentAlignment.MiddleLeft;
		tbBirthDay.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		tbAge.Cursor = Cursors.IBeam;
		tbAge.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		tbAge.Location = new Point(747, 65);
		tbAge.Margin = new Padding(4, 5, 4, 5);
		tbAge.MinimumSize = new Size(1, 16);
		tbAge.Name = "tbAge";
		tbAge.ShowText = false;
		tbAge.Size = new Size(126, 25);
		tbAge.TabIndex = 77;
		tbAge.TextAlignment = ContentAlignment.MiddleLeft;
		tbAge.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		lbAge.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		lbAge.Location = new Point(672, 67);
		lbAge.Name = "lbAge";
		lbAge.Size = new Size(68, 23);
		lbAge.TabIndex = 78;
		lbAge.Text = "年龄";
		lbAge.TextAlign = ContentAlignment.MiddleLeft;
		lbAge.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		lb1.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		lb1.Location = new Point(672, 34);
		lb1.Name = "lb1";
		lb1.Size = new Size(68, 23);
		lb1.TabIndex = 76;
		lb1.Text = "出生日期";
		lb1.TextAlign = ContentAlignment.MiddleLeft;
		lb1.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		tbPsnNO.Cursor = Cursors.IBeam;
		tbPsnNO.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		tbPsnNO.Location = new Point(465, 32);
		tbPsnNO.Margin = new Padding(4, 5, 4, 5);
		tbPsnNO.MinimumSize = new Size(1, 16);
		tbPsnNO.Name = "tbPsnNO";
		tbPsnNO.ShowText = false;
		tbPsnNO.Size = new Size(200, 25);
		tbPsnNO.TabIndex = 74;
		tbPsnNO.TextAlignment = ContentAlignment.MiddleLeft;
		tbPsnNO.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		tbNaty.Cursor = Cursors.IBeam;
		tbNaty.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		tbNaty.Location = new Point(273, 32);
		tbNaty.Margin = new Padding(4, 5, 4, 5);
		tbNaty.MinimumSize = new Size(1, 16);
		tbNaty.Name = "tbNaty";
		tbNaty.ShowText = false;
		tbNaty.Size = new Size(100, 25);
		tbNaty.TabIndex = 73;
		tbNaty.TextAlignment = ContentAlignment.MiddleLeft;
		tbNaty.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		uiLabel27.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		uiLabel27.Location = new Point(380, 34);
		uiLabel27.Name = "uiLabel27";
		uiLabel27.Size = new Size(78, 23);
		uiLabel27.TabIndex = 72;
		uiLabel27.Text = "人员编号";
		uiLabel27.TextAlign = ContentAlignment.MiddleLeft;
		uiLabel27.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		uiLabel28.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		uiLabel28.Location = new Point(193, 34);
		uiLabel28.Name = "uiLabel28";
		uiLabel28.Size = new Size(73, 23);
		uiLabel28.TabIndex = 71;
		uiLabel28.Text = "民族";
		uiLabel28.TextAlign = ContentAlignment.MiddleLeft;
		uiLabel28.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		tbCertNO.Cursor = Cursors.IBeam;
		tbCertNO.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		tbCertNO.Location = new Point(465, 65);
		tbCertNO.Margin = new Padding(4, 5, 4, 5);
		tbCertNO.MinimumSize = new Size(1, 16);
		tbCertNO.Name = "tbCertNO";
		tbCertNO.ShowText = false;
		tbCertNO.Size = new Size(200, 25);
		tbCertNO.TabIndex = 70;
		tbCertNO.TextAlignment = ContentAlignment.MiddleLeft;
		tbCertNO.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		tbCertType.Cursor = Cursors.IBeam;
		tbCertType.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		tbCertType.Location = new Point(273, 65);
		tbCertType.Margin = new Padding(4, 5, 4, 5);
		tbCertType.MinimumSize = new Size(1, 16);
		tbCertType.Name = "tbCertType";
		tbCertType.ShowText = false;
		tbCertType.Size = new Size(100, 25);
		tbCertType.TabIndex = 69;
		tbCertType.TextAlignment = ContentAlignment.MiddleLeft;
		tbCertType.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		uiLabel25.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		uiLabel25.Location = new Point(380, 67);
		uiLabel25.Name = "uiLabel25";
		uiLabel25.Size = new Size(78, 23);
		uiLabel25.TabIndex = 68;
		uiLabel25.Text = "证件号码";
		uiLabel25.TextAlign = ContentAlignment.MiddleLeft;
		uiLabel25.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		uiLabel26.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		uiLabel26.Location = new Point(193, 67);
		uiLabel26.Name = "uiLabel26";
		uiLabel26.Size = new Size(73, 23);
		uiLabel26.TabIndex = 67;
		uiLabel26.Text = "证件类型";
		uiLabel26.TextAlign = ContentAlignment.MiddleLeft;
		uiLabel26.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		tbGend.Cursor = Cursors.IBeam;
		tbGend.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		tbGend.Location = new Point(80, 65);
		tbGend.Margin = new Padding(4, 5, 4, 5);
		tbGend.MinimumSize = new Size(1, 16);
		tbGend.Name = "tbGend";
		tbGend.ShowText = false;
		tbGend.Size = new Size(100, 25);
		tbGend.TabIndex = 66;
		tbGend.TextAlignment = ContentAlignment.MiddleLeft;
		tbGend.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		tbName.Cursor = Cursors.IBeam;
		tbName.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		tbName.Location = new Point(80, 32);
		tbName.Margin = new Padding(4, 5, 4, 5);
		tbName.MinimumSize = new Size(1, 16);
		tbName.Name = "tbName";
		tbName.ShowText = false;
		tbName.Size = new Size(100, 25);
		tbName.TabIndex = 65;
		tbName.TextAlignment = ContentAlignment.MiddleLeft;
		tbName.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		uiLabel20.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		uiLabel20.Location = new Point(12, 67);
		uiLabel20.Name = "uiLabel20";
		uiLabel20.Size = new Size(61, 23);
		uiLabel20.TabIndex = 64;
		uiLabel20.Text = "性别";
		uiLabel20.TextAlign = ContentAlignment.MiddleLeft;
		uiLabel20.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		uiLabel21.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		uiLabel21.Location = new Point(12, 34);
		uiLabel21.Name = "uiLabel21";
		uiLabel21.Size = new Size(61, 23);
		uiLabel21.TabIndex = 63;
		uiLabel21.Text = "姓名";
		uiLabel21.TextAlign = ContentAlignment.MiddleLeft;
		uiLabel21.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
		AutoScaleDimensions = new SizeF(7f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(1175, 549);
		Controls.Add(pnlClient);
		Controls.Add(pnlBottom);
		Font = new Font("宋体", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
		Name = "PatientInsuInfo";
		Text = "患者参保信息";
		pnlBottom.ResumeLayout(false);
		pnlClient.ResumeLayout(false);
		gbInsuInfo.ResumeLayout(false);
		((ISupportInitialize)dgvDiseInfo).EndInit();
		gbPsnTypeinfo.ResumeLayout(false);
		((ISupportInitialize)dgvPsnTypeInfo).EndInit();
		gbBaseInfo.ResumeLayout(false);
		ResumeLayout(false);
	}
}
