/*
 * User account lookups over the security context. Name matching trims and lower-cases both sides,
 * so ' Admin' and 'admin' match. Most lookups drop soft-deleted users through IsDeleted and
 * several also drop locked users through IsLocked == false. GetById, GetUser and GetAll apply
 * neither filter. GetUserData returns new User and Role objects holding copied fields, rather than
 * the fetched entity.
 */
using HMIS.Base.Repository.Context;
using HMIS.Security.DAL.IRepositories;
using Security.DAL.IRepositories;
using Security.DAL.Repositories;
using Security.Model.Entities;
using Security.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace HMIS.Security.DAL.Repositories
{
    public sealed class UserRepository : SecurityBaseRepository<User>, IUserRepository
    {
        public UserRepository(IMainDbContext<SecurityDbEntities> mainDbContext)
            : base(mainDbContext)
        {

        }

        public User Get(string name, int AuthenticationTypeID)
        {
            // Also requires the authentication type to match. Matches are materialized with ToList
            // and the first is taken, so duplicate names do not throw here.
            var users = GetNoEntity().Where(n => n.Name.Trim().ToLower() == name.Trim().ToLower() && n.IsLocked == false && n.IsDeleted != true && n.AuthenticationTypeID == AuthenticationTypeID).ToList();
            return users.FirstOrDefault();
        }

        public User GetWithLockedUsers(string name, int AuthenticationTypeID)
        {
            // Locked users are included. SingleOrDefault throws if two live users share the name
            // under this authentication type.
            return GetNoEntity().Where(n => n.Name.Trim().ToLower() == name.Trim().ToLower() && n.IsDeleted != true && n.AuthenticationTypeID == AuthenticationTypeID).SingleOrDefault();
        }

        public User GetWithLockedUsersInEditMode(string name, int AuthenticationTypeID, long userID)
        {
            // Same check as GetWithLockedUsers but excluding userID, so the user being edited does
            // not match itself.
            return GetNoEntity().Where(n => n.Name.Trim().ToLower() == name.Trim().ToLower() && n.IsDeleted != true && n.AuthenticationTypeID == AuthenticationTypeID && n.ID != userID).SingleOrDefault();
        }

        public User Get(string name, string password)
        {
            // The password argument is compared directly with HashedPassword, so it must already
            // be in stored hashed form. There is no authentication-type filter.
            return GetNoEntity().Where(n => n.Name.Trim().ToLower() == name.Trim().ToLower() && n.HashedPassword == password && n.IsLocked == false && n.IsDeleted != true).SingleOrDefault();

        }

        public User GetUserByName(string name)
        {
            // Ignores the authentication type, so SingleOrDefault throws when the same live,
            // unlocked name exists under two types.
            return GetNoEntity().Where(n => n.Name.Trim().ToLower() == name.Trim().ToLower() && n.IsLocked == false && n.IsDeleted != true).SingleOrDefault();
        }

        public IQueryable<User> GetAll()
        {
            return GetNoEntity();
        }

        public User GetById(long userID)
        {
            // No deleted or locked filter. GetUser below runs the same query.
            return GetNoEntity().Where(e => e.ID == userID).FirstOrDefault();
        }

        public User GetUser(long userId)
        {
            return GetNoEntity().Where(w => w.ID == userId).FirstOrDefault();
        }

        public User GetUserData(int userId)
        {
            // The int userId widens to compare with the long ID. Missing or deleted users return
            // null.
            var user = GetNoEntity().Where(u => u.ID == userId && u.IsDeleted != true).FirstOrDefault();
            if (user == null) return null;
            // Only the listed scalar fields are copied, so every other property of the new User
            // keeps its default.
            User userData = new User
            {
                Email = user.Email,
                EntityID = user.EntityID,
                HashedPassword = user.HashedPassword,
                ID = user.ID,
                IsDeleted = user.IsDeleted,
                IsLocked = user.IsLocked,
                Name = user.Name
            };

            List<UserRole> userRoles = new List<UserRole>();
            // UserRoles and each Role load lazily from the fetched user; a null Role would throw
            // here.
            foreach (UserRole ur in user.UserRoles)
            {
                userRoles.Add(new UserRole() 
                { 
                    Description = ur.Description,
                    ID = ur.ID,
                    Role = new Role()
                    {
                        Description = ur.Role.Description,
                        GroupID = ur.Role.GroupID,
                        ID = ur.Role.ID,
                        Name = ur.Role.Name
                    }
                });
            }
            // Each copied Role carries only Description, GroupID, ID and Name.
            userData.UserRoles = new HashSet<UserRole>(userRoles);
            return userData;
        }

        public IQueryable<User> searchForUser(string Key)
        {
            // A null or empty Key matches every non-deleted user. Otherwise Key is compared with
            // the lower-cased display name, email, name, role name and role group name. Key itself
            // is not lower-cased, so upper-case input depends on the database collation. Distinct
            // removes users matched through several roles, and results sort by the authentication
            // type's English name.
            return GetNoEntity().Where(user => (Key == "" || Key == null || user.DisplayName.ToLower().Contains(Key) || user.Email.ToLower().Contains(Key) || user.Name.ToLower().Contains(Key)
                       || user.UserRoles.Any(a => a.Role.Name.ToLower().Contains(Key))
                       || user.UserRoles.Any(a => a.Role.RoleGroup.Name.ToLower().Contains(Key))) && user.IsDeleted != true).Distinct().OrderBy(a => a.SLKP_AuthenticationType.EnName);
        }

        public void saveUserData(User User)
        {
            Add(User);
        }

        public long AddUserSetupData(User User)
        {
            Add(User);
            return User.ID;
        }

        public byte[] GetUserTimeStamp(long userID)
        {
            // Returns the ModifiedTS bytes, or null when the user is missing or deleted.
            return GetNoEntity().Where(w => w.ID == userID && w.IsDeleted != true).FirstOrDefault()?.ModifiedTS;
        }


        public IQueryable<User> GetAuthenticatedUsers(string UserName)
        {
            // Returns a query rather than one user. IsDeleted == false excludes users whose flag
            // is null, where the != true tests above would keep them.
            return GetNoEntity().Where(i => i.Name.Trim().ToLower() == UserName.Trim().ToLower() && i.IsDeleted == false && i.IsLocked == false);
        }

    }
}
