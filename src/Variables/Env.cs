using Newtonsoft.Json.Linq;

namespace DordaVik.Variables
{
    /// <summary>
    /// The values are numbered implicitly: SettlementOP is 0 and RegisterOP is 1. Reordering or
    /// inserting members changes any value that was stored or compared as a number. A default
    /// OperationType reads as SettlementOP.
    /// </summary>
    public enum OperationType
    {
        /// <summary>
        /// 费用结算
        /// </summary>
        SettlementOP,

        /// <summary>
        /// 登记
        /// </summary>
        RegisterOP
    }
    /// <summary>
    /// 病人信息
    /// </summary>
    public struct Patients
    {
        /// <summary>
        /// When unset this is 0, which cannot be told apart from a real id of 0.
        /// </summary>
        public int adm_Dr; //HIS内部病人就诊ID。
        public string mdtrtID; //全省唯一的就诊ID。
        public string name; //病人姓名
        public string gend; //性别
        public string naty; //合作医疗
        public string age; // 年龄
        public string brdy; //出生日期
        public string psn_no; //人员编号
        public string qrCodeID; //渝畅医码识别码
        public string insuType; //险种类型
        public string medType; //医疗类别
        public string IDNO; //身份证号码
        public string certNO; //人员证件号码
        public string certType; //人员证件类型
        public string mdtrtcertNO; //医院证件号
        public string mdtrtcertType; //医院证件类型
        public string admAttendDoctorNO; //入院医师编码
        public string AdmInDepCode; //入院科室编码
        public string admDiagCode; //入院诊断代码
        public string admDiagName; //入院诊断描述
        public string discDiagCode; //出院诊断代码
        public string discDiagName; //出院诊断描述
        public string insuplc_admdvs; //参保医疗行政区划
        /// <summary>
        /// Card is embedded by value, so a copied Patients carries its own Card. Assigning to
        /// card.SN on a copy does not reach the original.
        /// </summary>
        public Card card; //社会保障卡信息
        /// <summary>
        /// Several ids are joined with commas, so a single id must not contain a comma or splitting
        /// breaks.
        /// </summary>
        public string settlID; //所出费用类别对应的结算id,多个以,拼接
        public string billID; //所出费用类别对应的单据id,多个以,拼接
        public string recordID; //所出费用类别对应的记录id 多个以,拼接
        public string psn_insu_date; //参保状态
        public string cvlserv_flag; //是否公务员

        public string balc; //账户可用余额

        /// <summary>
        /// 单位名称
        /// </summary>
        public string emp_name;

        public string psn_type; //人员类型

        public string psn_insu_stas;
        public string paus_insu_date;
        public string token; //三医联动返回的crypto用于前端调起医保支付时传回的token
        public string payAuthNo; //医保移动支付授权凭证码
        public string uldLatlnt; //用户经纬度
        public string payOrdId; //支付订单id
        public string payToken; //二维支付的四要素
        /// <summary>
        /// The meaning of each number is not fixed by this struct. When unset it is 0.
        /// </summary>
        public int admType; //住院或者门诊类型        
        public bool payByQrCode; //扫码支付标记

        /// <summary>
        /// PatExtend is a struct held by value. Changing a field on a copy of Patients leaves the
        /// original's patExtend unchanged, so changes must be written back to the variable that is
        /// stored.
        /// </summary>
        public PatExtend patExtend; //这是自由设计的内容,存储在这里的字段将会在调用SetPatientInfo方法后被录入插入到InMemoryPatInfo中
    }
    /// <summary>
    /// 结算信息
    /// </summary>
    public struct Settlements
    {
        public int adm_Dr;
        public string mdtrtID; //全省唯一的就诊ID 疾病登记时返回
        public string settlID; //结算ID (所有有关联的医保业务均会返回该数据,当需要与对应的医保业务关联时必须传入该参数)
        public string billID; //HIS单据ID 结算返回了该数据代表已在本地系统生成了关联单据(需要注意的是,结算的单据不是对应的违纪发票号而是HIS系统中生成的单据ID,
        //HIS系统中基本一张发票对应一条单据,联盟系统需要生成自身单据)
        public string recordID; //医院记录ID 
        /// <summary>
        /// The code is kept as text, from "1" to "6", with no validation. A value outside that list
        /// passes through unchanged.
        /// </summary>
        public string clearingType; //清算类别 1-居民，2-职工，3-退休，4-厂本门诊，5-厂外居民，6-厂外本门诊
        public string clearingWay; //清算方式 1-记账 2-直接结算
        public string clearingOrgan; //清算经办机构
        /// <summary>
        /// Being private, occurTime cannot be set from an object initializer or outside code. It
        /// stays default(DateTime) unless code inside the struct assigns it.
        /// </summary>
        private System.DateTime occurTime; //本地发生时间 
        public System.DateTime settlTime; //清算时间
        public int hospitalizationsTimes; //住院次数
        public int hospitalizationsDays; //住院天数
        public string hisAdmTime; //HIS入院时间
        public string hisDischargeTime; //HIS交易时间
        public string ordStas; //就诊状态 0-已定点就医未回参保地， 1-已回参保地医疗机构就医
        /// <summary>
        /// These decimal amounts default to 0 when unset, so a zero is not proof that the service
        /// returned zero.
        /// </summary>
        public decimal sumamt; //总金额
        public decimal ownPayAmount; //自负金额  统筹区内自负金额
        public decimal overLimitAmountmt; //超限价金额 
        public decimal preSelfPayAmount; //先行自付金额  起付线
        public decimal inPolicyRangeAmount; //政策范围内金额
        public decimal actualPayDeductible; //实际支付起付线
        public decimal healthInsurancePay; //医疗统筹基金支付金额
        public decimal healthInsuranceRatio; //就诊级别统筹比例
        public decimal civilserviceAllowancePay; //公务员补助金额  公共转移支付补助
        public decimal enterpriseSupplementPay; //企业补充保险（大病/高补）
        public decimal seriousIllnessPay; //大病金额
        public decimal largeExpensesSupplementPay; //大额补父基金金额 
        public decimal medicalAssistPay; //医疗救助金额
        public decimal hospitalPartAmount; //城乡救助医院承担部分
        public decimal otherPay; //其他支付金额
        public decimal fundPaySumamt; //基金支付总额
        public decimal personPaySumamt; //个人支付总额
        public decimal accountPaySumamt; //个人账户支出总额 
        public decimal personCashPay; //个人现金支出 
        public decimal balance; //余额（个账余额+社会保障卡余额）
        public decimal accountMutualAidAmount; //共济账户金额
        public decimal deposit; //社会保障卡预存款余额 
        /// <summary>
        /// An unset Settlements has confirmFlag 0, which means the confirm call is still needed. A
        /// record that is only partly filled therefore defaults to requiring confirmation.
        /// </summary>
        public int confirmFlag; //确认标记 1-已经确认无需再调用确认接口（北京等） 0-需要再次确认
        public string onlineYBFalg; //在线医保标记1
        public string payOrdId; //支付订单ID 手机医保支付场景
    }

    /// <summary>
    /// 患者社保卡信息
    /// </summary>
    public struct Card
    {
        public string type; //卡类型 一代卡：01 二代卡：02
        public string SN; //卡芯片内部编码号（物理卡号）
        public string password; //卡密码
        public string level; //保障等级
        public string NO; //卡识别码 身份证号
        /// <summary>
        /// A null value means the business falls back to the card number typed in by hand.
        /// </summary>
        public string card_token; //二维码中的carkey 如果为null则可以用手动输入的卡号方式进行业务处理
    }
    /// <summary>
    /// 病人登记扩展信息
    /// </summary>
    public struct PatExtend
    {
        public string prm_auther_no; //授权书编号 po_ai_no
        public string prm_auther_certno; //经办人身份证号 po_aer_certno
        public string prm_auther_name; //经办人姓名 po_aer_name
        public string prm_auther_insu_admdvs; //经办人参保行政区划 po_aer_insu_admvs
        public bool isMutualAid; //是否需要互助卡
        public bool isSettlementWithNopwd; //是否是无密结算

        /// <summary>
        /// 跨省指定长护险慢病报销传保险组织机构号  “YB” || 医院[attr_no] || “医保办”
        /// </summary>
        public string ykc296;

        /// <summary>
        /// 医院pici
        /// </summary>
        public string prm_yabtch;
    }

    /// <summary>
    /// 上传费用明细结构
    /// </summary>
    public struct Fees
    {
        public int adm_Dr; //病人就诊Id
        public string mdtrtID; //全国唯一就诊id
        public string feeDetlSn; //HIS费用明细内部序列
        public string orderNO; //医嘱ID
        public string hisCode; //HIS项目编码
        public string hisName; //HIS项目名称
        public string insuCode; //医保项目编码
        public string insuName; //医保项目名称
        /// <summary>
        /// Amount, quantity and price are strings here, while Settlements holds decimals. Callers
        /// must parse them before doing arithmetic, and text that is empty or malformed fails at
        /// that point.
        /// </summary>
        public string sumamt; //项目总价
        public string count; //数量
        public string price; //价格
        public string billDeptCode; //开单科室编码
        public string billDeptName; //开单科室名称
        public string billDrCode; //开单医生编码
        public string billDrName; //开单医生姓名
        public string acceptDeptCode; //收费科室
        public string acceptDeptName; //收费科室名称
        public string orderDrCode; //医嘱医师编码
        public string orderDrName; //医嘱医师姓名
        public string limitUseFlag; // 限价利用标志
        /// <summary>
        /// This is private like the one in Settlements, so only code inside Fees can set it.
        /// </summary>
        private System.DateTime occurTime;
        public string insuplc_admdvs; //参保地医保代码
    }

    /// <summary>
    /// 接口信息
    /// </summary>
    public struct InterfaceInfo
    {
        /// <summary>
        /// The int ids default to 0 and the string fields to null when a field is not filled in.
        /// </summary>
        public int interfaceDr;
        public string InsuRegionInterfaceDr;
        public string interfaceID;
        public string interfaceName;
        public int hisHospitalDr;
        public int hospitalDr;
        public string hospitalName;
        public string hospitalNO;
        public string centerURL;
        public string cardURL;
        public string ecURL;
        public string areaCode;
        public string dllName;
        public string version;
        public string signatureType;
        public string recivedSystem;
        public string AK; //与业务无关
        public string SK; //与业务无关
        public string dev_no; //与业务无关
        public string dev_safe_info; //与业务无关
        public string cainfo; //CA信息
    }

    public struct IrisConfigue
    {
        public string ip;
        public string url;
        public string authorization;
    }

    public struct CurEvtExtend
    {
        public bool isOpenAnalysis;
    }

    public struct currentEnvironment
    {
        public string path;
        public string mac;
        public string ip;
        public string businessType;
        public string signno;
        public string msgid;
        public string jyyzm;
        public string URL;
        /// <summary>
        /// JArray is a reference type. Copying this struct copies the reference, so both copies
        /// read and change the same session array. It is null until assigned.
        /// </summary>
        public JArray jaSession;
        public CurEvtExtend ext;
    }

    /// <summary>
    /// 结算操作员信息
    /// </summary>
    public struct User
    {
        /// <summary>
        /// 操作员ID
        /// </summary>
        public string ID;

        /// <summary>
        /// 操作员名字
        /// </summary>
        public string name;

        /// <summary>
        /// 操作员类型 1-医院 0-个人
        /// </summary>
        public string type;

        /// <summary>
        /// 科室ID
        /// </summary>
        public string officeID;

        /// <summary>
        /// 所属机构名称
        /// </summary>
        public string officeName;

        /// <summary>
        /// 科室
        /// </summary>
        public string deptID;

        /// <summary>
        /// 科室名称
        /// </summary>
        public string deptName;
    }
}
