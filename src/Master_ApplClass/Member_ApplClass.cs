using System.Linq;
using SolvoRio.DonationSys.DBSystem_ApplClass;
using SolvoRio.DonationSys.MemberManagement;

namespace SolvoRio.DonationSys.Master_ApplClass
{
    /// <summary>The member rules and upload entries of the member registration.</summary>
    public class Member_ApplClass
    {
        /// <summary>True when another member already has the joint member as its joint account.</summary>
        public bool Validated_JointAcct(string jointMemberID, string memberID)
        {
            if (jointMemberID == "") return false;
            using (var db = new Member_DataClassesDataContext(System_DBConnect.SolvoLiaDB))
                return db.Member_PersonalProfiles.Any(p => p.joint_acct == jointMemberID && p.MemberID != memberID);
        }

        /// <summary>Queues the member's profile for the web site ("ADD", "UPDATE", "DELETE").</summary>
        public bool Save_UploadMemberProfile(string memberID, string operation)
        {
            SolvoLiaGeneric.Insert(new Upload_MemberProfile { MemberID = memberID, Operation = operation });
            return true;
        }
    }
}
