/*
 * Declares the repository contract for User records in the Repositories namespace, unlike the
 * other contracts in IRepositories. It offers lookups by name, ID and search key, user setup and
 * save operations, and a timestamp read.
 */
using HMIS.Base.Repository.Repositories.Interfaces;
using Security.DAL.IRepositories;
using Security.Model;
using Security.Model.Entities;

namespace HMIS.Security.DAL.Repositories
{
    public interface IUserRepository : ISecurityBaseRepository<User>, IRepository<User, SecurityDbEntities>, IReadRepository<User, SecurityDbEntities>
    {
        IQueryable<User> GetAll();

        /// <summary>
        /// Get is overloaded; passing an int picks this lookup by authentication type, while
        /// passing a string picks the lookup by password below.
        /// </summary>
        User Get(string name, int AuthenticationTypeID);

        User GetWithLockedUsers(string name, int AuthenticationTypeID);

        User Get(string name, string password);

        User GetUserByName(string name);

        long AddUserSetupData(User User);

        User GetUser(long userId);
        /// <summary>
        /// Takes an int ID, while GetUser and GetById take long.
        /// </summary>
        User GetUserData(int id);

        IQueryable<User> searchForUser(string Key);

        void saveUserData(User User);

        /// <summary>
        /// Returns the user's timestamp as a raw byte array.
        /// </summary>
        byte[] GetUserTimeStamp(long userID);

        IQueryable<User> GetAuthenticatedUsers(string UserName);

        /// <summary>
        /// Takes a user ID in addition to the name and authentication type used by
        /// GetWithLockedUsers.
        /// </summary>
        User GetWithLockedUsersInEditMode(string name, int AuthenticationTypeID, long userID);

        User GetById(long userID);
    }
}
