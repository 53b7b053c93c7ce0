using System;
using System.Configuration;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Linq.Expressions;
using SolvoRio.DonationSys.DBSystem_ApplClass;

namespace SolvoRio.DonationSys.MemberManagement
{
    /// <summary>
    /// Writes one entity at a time on a fresh Member_DataClassesDataContext (errors are thrown to
    /// the caller), and holds the connection string and the mail settings of App.config.
    /// </summary>
    public static class SolvoLiaGeneric
    {
        public static string SolvoLiaDB => System_DBConnect.SolvoLiaDB;
        public static string SolvoliaSMTP => ConfigurationManager.AppSettings["SolvoliaSMTP"];
        public static int Tzuchiport => Convert.ToInt32(ConfigurationManager.AppSettings["Tzuchiport"]);
        public static string SolvoliaEmailUser => ConfigurationManager.AppSettings["SolvoliaEmailUser"];
        public static string SolvoliaEmailPass => ConfigurationManager.AppSettings["SolvoliaEmailPass"];
        public static string SolvoliaEmail => ConfigurationManager.AppSettings["SolvoliaEmail"];

        public static void Insert<T>(T entity) where T : class
        {
            using (var db = new Member_DataClassesDataContext(SolvoLiaDB))
            {
                db.GetTable<T>().InsertOnSubmit(entity);
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// The entity usually comes from the caller's own context: its row is loaded here by its
        /// primary key and takes the entity's column values.
        /// </summary>
        public static void Update<T>(T entity) where T : class
        {
            using (var db = new Member_DataClassesDataContext(SolvoLiaDB))
            {
                MetaType meta = db.Mapping.GetMetaType(typeof(T));
                object row = Load(db, meta, entity);
                if (row == null) throw new ChangeConflictException("Row not found or changed.");
                foreach (MetaDataMember m in meta.PersistentDataMembers)
                    if (!m.IsPrimaryKey && !m.IsAssociation && !m.IsDbGenerated)
                        m.MemberAccessor.SetBoxedValue(ref row, m.MemberAccessor.GetBoxedValue(entity));
                db.SubmitChanges();
            }
        }

        /// <summary>Deletes the entity's row, found by its primary key; a row already gone is left so.</summary>
        public static void Delete<T>(T entity) where T : class
        {
            using (var db = new Member_DataClassesDataContext(SolvoLiaDB))
            {
                T row = Load(db, db.Mapping.GetMetaType(typeof(T)), entity);
                if (row == null) return;
                db.GetTable<T>().DeleteOnSubmit(row);
                db.SubmitChanges();
            }
        }

        static T Load<T>(DataContext db, MetaType meta, T entity) where T : class
        {
            ParameterExpression r = Expression.Parameter(typeof(T), "r");
            Expression where = null;
            foreach (MetaDataMember k in meta.IdentityMembers)
            {
                Expression eq = Expression.Equal(Expression.MakeMemberAccess(r, k.Member),
                    Expression.Constant(k.MemberAccessor.GetBoxedValue(entity), k.Type));
                where = where == null ? eq : Expression.AndAlso(where, eq);
            }
            return db.GetTable<T>().SingleOrDefault(Expression.Lambda<Func<T, bool>>(where, r));
        }
    }
}
