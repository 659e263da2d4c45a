/*
 * Runs the user queries and updates by handing named mapped statements to an iBATIS.NET mapper,
 * together with a finder, a user or a scalar parameter. Each method first fills the mapper field
 * with the shared Mapper.Instance() when it is still null, so no method depends on another having
 * run first. The constructor sets the select and update statement names that UpdateFromWS reads.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using Brimelor.Shared.Tools;


namespace SupplyTrack.DAL
{
    public class UserDAL : GenericDAL<User, string, UserFinder>
    {
        public UserDAL()
        {
            // These names are fields the methods below read, which is why they are assigned before
            // any call can be made.
            selectString = "SelectUser";
            selectObjectString = "SelectObjectUser";
            updateString = "UpdateObjectUser";
        }

        public IList<User> SelectUserByEntityNotCopy(int param)
        {
            // Lazy initialization: the first call on this instance takes the process-wide mapper
            // and every later call reuses it.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<User>("SelectUserByEntityNotCopy", param);

        }

        public IList<User> SelectUserByCompanyNotCopy(int param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<User>("SelectUserByCompanyNotCopy", param);

        }

        public virtual IList<User> SelectByUserName(UserFinder param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<User>("SelectByUserName", param);
        }

        public IList<User> SelectLoginByEmployeeNumber(UserFinder param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            // The statement id differs from the method name, which matters when matching this
            // method to its SQL map entry.
            return mapper.QueryForList<User>("SelectUserByEmployeeNumber", param);
        }

        public IList<User> SelectUserByEmail(UserFinder param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<User>("SelectUserByEmail", param);
        }

        public IList<User> SelectInactiveUsersByEmail(UserFinder param)
        {
            if (this.mapper == null)
            {
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            }
            return this.mapper.QueryForList<User>("SelectInactiveUsersByEmail", param);
        }
        public IList<User> SelectInactiveEmailsByUser(UserFinder param)
        {
            if (this.mapper == null)
            {
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            }
            return this.mapper.QueryForList<User>("SelectInactiveEmailsByUser", param);
        }

        public virtual IList<User> SelectByLogin(UserFinder param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<User>("SelectByLogin", param);
        }

        public IList<User> SelectUserBySite(UserFinder param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            // Runs the statement named SelectBySite, not one that repeats the method's name.
            return mapper.QueryForList<User>("SelectBySite", param);

        }

        public IList<User> SelectUserByEntity(UserFinder param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<User>("SelectUserByEntity", param);

        }

        public virtual IList<User> SelectUserName()
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The statement takes no parameter, so null is passed as its parameter object.
            return mapper.QueryForList<User>("SelectUserName", null);
        }
            
        public void UpdateFromWS(User obj)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            // Runs the update named in the constructor (UpdateObjectUser) with the whole user
            // object as its parameter.
            mapper.Update(updateString, obj);
        }

        public void UpdateUserName(User obj)
        {

            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateUserName", obj);
        }

        public IList<User> SelectUsersProfiles(UserFinder param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            
            return mapper.QueryForList<User>("SelectUsersProfiles",param);
        }

        public IList<EntidadFinder> selectUserManualEntryDAL(EntidadFinder EntityF)
        {
            // Assigns the shared selectString field rather than a local, and the new value stays
            // on this instance after the call returns.
            selectString = "SelectUserGroup";
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            // Results are mapped to EntidadFinder rather than User.
            return mapper.QueryForList<EntidadFinder>(selectString, EntityF);
        }

        public IList<User> SelectUserNameWS(UserFinder finder)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<User>("SelectUserNameWS", finder);
        }

        public User SelectUserLoginEmail(User objUser)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            // Returns a single mapped object instead of a list; the user object serves as the
            // query parameter.
            return mapper.QueryForObject<User> ("SelectUserLoginEmail", objUser);
        }

        public User SelectUserByLogin(UserFinder param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<User>("SelectUserByLogin", param);
        }

        public User SelectObjectUserBySite(UserFinder param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The statement used is SelectLoginBySite, not the name this method suggests.
            return mapper.QueryForObject<User>("SelectLoginBySite", param);
        }

        public IList<User> SelectActiveUsersByEmail(UserFinder param)
        {
            if (this.mapper == null)
            {
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            }
            // The statement id is singular (SelectActiveUserByEmail), unlike the method name.
            return this.mapper.QueryForList<User>("SelectActiveUserByEmail", param);
        }

        public IList<User> SelectUserNameAndEmailWS(UserFinder finder)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<User>("SelectUserNameAndEmailWS", finder);
        }

        public IList<User> SelectUsersGroupsByLogin(UserFinder finder)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<User>("SelectUsersGroupsByLogin", finder);
        }

        public IList<ObjectWS> SelectUsersByUserNameWS(UserFinder finder)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            // Rows are mapped to ObjectWS rather than User.
            return mapper.QueryForList<ObjectWS>("SelectUsersByUserNameWS", finder);
        }

        public IList<User> SelectActiveUsersForBroadcast(UserFinder param)
        {
            if (this.mapper == null)
            {
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            }
            return this.mapper.QueryForList<User>("SelectActiveUsersForBroadcast", param);
        }

		public IList<User> SelectUsersForDistributionList(UserFinder param)
		{
			if (this.mapper == null)
			{
				this.mapper = IBatisNet.DataMapper.Mapper.Instance();
			}
			return this.mapper.QueryForList<User>("SelectUsersForDistributionList", param);
		}

		public void AplicaUsuarios(UserParams param)
        {
            if (this.mapper == null)
            {
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            }

            // Runs the named statement through Update and ignores the affected-row count it
            // returns, so the method gives the caller nothing back.
            this.mapper.Update("gt_sp_Apply_Users", param);
        }

        public int SelectUserxEntidadesByLogin(string login)
        {
            if (this.mapper == null)
            {
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            }
            // The login string itself is the parameter, and the query's single value is returned
            // as an int.
            return this.mapper.QueryForObject<int>("SelectUserxEntidadesByLogin", login);
        }

        public IList<ObjectWS> GetListEjecutivo(ObjectWS finder) {
            if (this.mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            // Takes and returns ObjectWS, the only method here whose parameter is not a user type,
            // a finder or a login.
            return mapper.QueryForList<ObjectWS>("GetListEjecutivo", finder);
        }
    }
}
