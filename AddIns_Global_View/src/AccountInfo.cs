/*
 * Holds one account's identity and login fields, and treats two instances as equal when their
 * account strings match.
 */
using System;

namespace AddIns_Global_View
{
    public class AccountInfo
    {
        public string holderName { get; set; }
        public string otcexchTypeStr { get; set; }
        public string accountAndName { get; set; }
        public string account { get; set; }
        public string password { get; set; }
        public string fundAccount { get; set; }
        public string otcAccount { get; set; }
        public int branchNo { get; set; }
        public override bool Equals(object obj)
        {
            AccountInfo param = (AccountInfo)obj;
            // Only the account string is compared, ordinally, so records with different holder,
            // password or branch numbers still count as equal; the cast above requires obj to be
            // an AccountInfo.
            if (account.Equals(param.account))
                return true;
            else
                return false;
        }
    }
}
