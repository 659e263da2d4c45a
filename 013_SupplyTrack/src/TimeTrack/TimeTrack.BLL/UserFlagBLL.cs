/*
 * Stores per-user boolean flags keyed by a flag key, either bound to one document or global to the
 * user. Document-bound calls build a finder from the document's table name and primary key, global
 * calls from null document fields; both then select, and SetValue updates the first match or
 * inserts a new flag, while GetValue returns the first match's value or the caller's default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class UserFlagBLL : GenericBLL<UserFlag, UserFlagDAL, int, UserFlagFinder>
    {
        public UserFlagBLL(LoginInfo info) : base(info) { }

        /// <summary>
        /// Throws ArgumentNullException for a null document and ArgumentException when the table
        /// name or primary key resolves to null; the key is matched as its string form, so an int
        /// key 42 is stored as "42".
        /// </summary>
        private UserFlagFinder finderFor(UserFlagKey flagKey, object document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("The document argument can not be null.");
            }

            String tableName = Generic.GetTableName(document);
            object key = Generic.GetPrimaryKeyValue(document);

            if (tableName == null || key == null)
            {
                throw new ArgumentException("The type \"" + document.GetType() + "\" must define the SupplyTrackTableAttribute and PrimaryKeyAttribute.");
            }

            return new UserFlagFinder()
            {
                User = li.Login,
                FlagKey = flagKey,
                DocumentType = tableName,
                IdDocument = key.ToString()
            };
        }

        public bool GetValue(UserFlagKey flagKey, object document, bool defaultValue)
        {
            UserFlagFinder finder = finderFor(flagKey, document);
            // Only the first match is read if several rows exist for the same user, key and
            // document.
            IList<UserFlag> list = this.Select(finder);

            if (list.Count > 0)
            {
                return list[0].Value;
            }

            return defaultValue;
        }

        public void SetValue(UserFlagKey flagKey, object document, bool value)
        {
            UserFlagFinder finder = finderFor(flagKey, document);
            IList<UserFlag> list = this.Select(finder);

            // An existing flag is updated in place; otherwise one is inserted with the same user,
            // key and document fields the finder matched on.
            if (list.Count > 0)
            {
                UserFlag flag = list[0];
                flag.Value = value;
                this.Update(flag);
                
            }
            else
            {
                this.Insert(new UserFlag()
                {
                 User = li.Login,
                 FlagKey = flagKey,
                 DocumentType = finder.DocumentType,
                 IdDocument = finder.IdDocument,
                 Value = value
                });
            }

        }

        public bool GetValue(UserFlagKey flagKey, bool defaultValue)
        {
            // Matches the null DocumentType and IdDocument that SetValue(flagKey, value) writes
            // for global flags.
            UserFlagFinder finder = new UserFlagFinder()
            { 
                User = li.Login, 
                FlagKey = flagKey,
                DocumentTypeIsNull = true,
                IdDocumentIsNull = true
            };
            IList<UserFlag> list = this.Select(finder);

            if (list.Count > 0)
            {
                return list[0].Value;
            }

            return defaultValue;
        }

        public void SetValue(UserFlagKey flagKey, bool value)
        {
            UserFlagFinder finder = new UserFlagFinder()
            {
                User = li.Login,
                FlagKey = flagKey,
                DocumentTypeIsNull = true,
                IdDocumentIsNull = true
            };
            IList<UserFlag> list = this.Select(finder);

            if (list.Count > 0)
            {
                UserFlag flag = list[0];
                flag.Value = value;
                this.Update(flag);

            }
            else
            {
                // Null document fields mark the flag as global to the user.
                this.Insert(new UserFlag()
                {
                    User = li.Login,
                    FlagKey = flagKey,
                    DocumentType = null,
                    IdDocument = null,
                    Value = value
                });
            }

        }
    }
}
