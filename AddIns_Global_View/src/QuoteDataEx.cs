/*
 * Holds extended futures quote details as plain strings. Each value is exposed through a
 * pass-through property with no validation or conversion, so dates, units and times are stored
 * exactly as callers set them and stay null until assigned.
 */
using System;

namespace AddIns_Global_View
{
    /// <summary>
    /// 扩展的行情数据
    /// </summary>
    [Serializable]
    public class QuoteDataEx
    {
        /// <summary>
        /// Because the class is marked Serializable, field-based serializers store these private
        /// fields by name, so renaming a field affects previously stored data.
        /// </summary>
        string _StockID;
        /// <summary>
        /// 原期货品种代码
        /// </summary>
        public string StockID
        {
            get { return _StockID; }
            set { _StockID = value; }
        }
        string _Issuer;
        /// <summary>
        /// 期货发行方
        /// </summary>
        public string Issuer
        {
            get { return _Issuer; }
            set { _Issuer = value; }
        }
        string _IssueDate;
        /// <summary>
        /// 期货发行日期
        /// </summary>
        public string IssueDate
        {
            // Kept as a string, so no date format is enforced here.
            get { return _IssueDate; }
            set { _IssueDate = value; }
        }
        string _PrintingUnit;
        /// <summary>
        /// 最小交易单位
        /// </summary>
        public string PrintingUnit
        {
            get { return _PrintingUnit; }
            set { _PrintingUnit = value; }
        }
        string _SettlementWarehouse;
        /// <summary>
        /// 交割仓库
        /// </summary>
        public string SettlementWarehouse
        {
            get { return _SettlementWarehouse; }
            set { _SettlementWarehouse = value; }
        }
        string _DiliveryPlace;
        /// <summary>
        /// 交割地
        /// </summary>
        public string DiliveryPlace
        {
            get { return _DiliveryPlace; }
            set { _DiliveryPlace = value; }
        }
        string _SettlementDeclarationTime;
        /// <summary>
        /// 交割申报时间
        /// </summary>
        public string SettlementDeclarationTime
        {
            // Any time format or range check has to happen in callers.
            get { return _SettlementDeclarationTime; }
            set { _SettlementDeclarationTime = value; }
        }
    }
}
