namespace DordaVik.Business
{
    /// <summary>
    /// 平台返回值常量: SUCCESS is what parseIrisRtnValue returns on success.
    /// </summary>
    static class PtConst
    {
        public const int SUCCESS = 0;
        public const int ERROR = -1;
    }
}
