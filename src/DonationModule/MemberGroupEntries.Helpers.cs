using System.Linq;

namespace SolvoRio.DonationSys.DonationModule
{
    public partial class MemberGroupEntries
    {
        /// <summary>A record's (profile, member or branch row) values, for ConvertDataTable.ToADOTable.</summary>
        private object[] CreateRow(object rec)
        {
            return rec.GetType().GetProperties().Select(p => p.GetValue(rec, null)).ToArray();
        }

        private object[] CreateRow2(object rec)
        {
            return CreateRow(rec);
        }

        /// <summary>True when the member's branch is one of the office's branches (the group is then active).</summary>
        private bool e_or_outside(string branchId, string memberId)
        {
            return db.Branches.Any(b => b.Code == branchId);
        }
    }
}
