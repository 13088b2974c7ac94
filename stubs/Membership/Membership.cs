// Stand-in for the SQL Server membership and role providers (ASP.NET's SqlMembershipProvider and
// SqlRoleProvider need a SQL Server database, not available here): users, roles and user-role pairs
// kept in the program's own database (tables [Users], [Roles], [UsersInRoles] of Data/selroRel.sql),
// with the members the user manager reaches through Membership, Roles and MembershipUser.
// Passwords are stored as a random salt and the SHA-256 hash of salt and password.
using System;
using System.Collections.Specialized;
using System.Configuration.Provider;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web.Security;

namespace Stubs.Membership
{
	/// <summary>The database named by the provider's connectionStringName (DefaultDB by default).</summary>
	class MembershipDB : PetaPoco.Database
	{
		public MembershipDB(string connectionStringName) : base(connectionStringName)
		{
			_connectionString = _connectionString.Replace("%%DataDirectory%%", AppDomain.CurrentDomain.GetData("DataDirectory").ToString());
		}

		public static string ConnectionStringName(NameValueCollection config)
		{
			return config["connectionStringName"] ?? "DefaultDB";
		}
	}

	class UserRow
	{
		public string UserName { get; set; }
		public string Email { get; set; }
		public string Comment { get; set; }
		public bool IsApproved { get; set; }
		public bool IsLockedOut { get; set; }
		public DateTime CreationDate { get; set; }
		public DateTime LastLoginDate { get; set; }
		public DateTime LastLockoutDate { get; set; }
	}

	public class DbMembershipProvider : MembershipProvider
	{
		string _connectionStringName;

		public override string ApplicationName { get; set; }
		public override bool EnablePasswordReset { get { return false; } }
		public override bool EnablePasswordRetrieval { get { return false; } }
		public override int MaxInvalidPasswordAttempts { get { return 0; } }
		public override int MinRequiredNonAlphanumericCharacters { get { return 0; } }
		public override int MinRequiredPasswordLength { get { return 1; } }
		public override int PasswordAttemptWindow { get { return 0; } }
		public override MembershipPasswordFormat PasswordFormat { get { return MembershipPasswordFormat.Hashed; } }
		public override string PasswordStrengthRegularExpression { get { return ""; } }
		public override bool RequiresQuestionAndAnswer { get { return false; } }
		public override bool RequiresUniqueEmail { get { return false; } }

		public override void Initialize(string name, NameValueCollection config)
		{
			base.Initialize(name, config);
			_connectionStringName = MembershipDB.ConnectionStringName(config);
			ApplicationName = config["applicationName"] ?? "/";
		}

		MembershipDB Db()
		{
			return new MembershipDB(_connectionStringName);
		}

		MembershipUser ToUser(UserRow r)
		{
			return new MembershipUser(Name, r.UserName, r.UserName, r.Email, null, r.Comment, r.IsApproved, r.IsLockedOut,
				r.CreationDate, r.LastLoginDate, r.LastLoginDate, r.CreationDate, r.LastLockoutDate);
		}

		public override MembershipUser CreateUser(string username, string password, string email, string passwordQuestion,
			string passwordAnswer, bool isApproved, object providerUserKey, out MembershipCreateStatus status)
		{
			if (string.IsNullOrEmpty(username))
				status = MembershipCreateStatus.InvalidUserName;
			else if (string.IsNullOrEmpty(password))
				status = MembershipCreateStatus.InvalidPassword;
			else if (GetUser(username, false) != null)
				status = MembershipCreateStatus.DuplicateUserName;
			else
			{
				byte[] salt = new byte[16];
				using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
					rng.GetBytes(salt);
				Db().Execute("INSERT INTO [Users] ([UserName], [Email], [Comment], [PasswordSalt], [PasswordHash], [IsApproved], [IsLockedOut], [CreationDate]) VALUES (@0, @1, NULL, @2, @3, @4, 0, @5)",
					username, email, Convert.ToBase64String(salt), Hash(salt, password), isApproved, DateTime.Now);
				status = MembershipCreateStatus.Success;
				return GetUser(username, false);
			}
			return null;
		}

		static string Hash(byte[] salt, string password)
		{
			using (SHA256 sha = SHA256.Create())
				return Convert.ToBase64String(sha.ComputeHash(salt.Concat(Encoding.UTF8.GetBytes(password)).ToArray()));
		}

		public override MembershipUser GetUser(string username, bool userIsOnline)
		{
			UserRow r = Db().Fetch<UserRow>("SELECT * FROM [Users] WHERE [UserName]=@0", username).FirstOrDefault();
			return r == null ? null : ToUser(r);
		}

		public override MembershipUser GetUser(object providerUserKey, bool userIsOnline)
		{
			return GetUser((string)providerUserKey, userIsOnline);
		}

		public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords)
		{
			MembershipUserCollection users = new MembershipUserCollection();
			var rows = Db().Fetch<UserRow>("SELECT * FROM [Users] ORDER BY [UserName]");
			totalRecords = rows.Count;
			foreach (UserRow r in rows.Skip(pageIndex * pageSize).Take(pageSize))
				users.Add(ToUser(r));
			return users;
		}

		public override void UpdateUser(MembershipUser user)
		{
			Db().Execute("UPDATE [Users] SET [Email]=@1, [Comment]=@2, [IsApproved]=@3 WHERE [UserName]=@0",
				user.UserName, user.Email, user.Comment, user.IsApproved);
		}

		public override bool UnlockUser(string userName)
		{
			return Db().Execute("UPDATE [Users] SET [IsLockedOut]=0 WHERE [UserName]=@0", userName) > 0;
		}

		public override bool DeleteUser(string username, bool deleteAllRelatedData)
		{
			MembershipDB db = Db();
			db.Execute("DELETE FROM [UsersInRoles] WHERE [UserName]=@0", username);
			return db.Execute("DELETE FROM [Users] WHERE [UserName]=@0", username) > 0;
		}

		public override bool ChangePassword(string username, string oldPassword, string newPassword) { throw new NotSupportedException(); }
		public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPasswordQuestion, string newPasswordAnswer) { throw new NotSupportedException(); }
		public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
		public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
		public override int GetNumberOfUsersOnline() { throw new NotSupportedException(); }
		public override string GetPassword(string username, string answer) { throw new NotSupportedException(); }
		public override string GetUserNameByEmail(string email) { throw new NotSupportedException(); }
		public override string ResetPassword(string username, string answer) { throw new NotSupportedException(); }
		public override bool ValidateUser(string username, string password) { throw new NotSupportedException(); }
	}

	public class DbRoleProvider : RoleProvider
	{
		string _connectionStringName;

		public override string ApplicationName { get; set; }

		public override void Initialize(string name, NameValueCollection config)
		{
			base.Initialize(name, config);
			_connectionStringName = MembershipDB.ConnectionStringName(config);
			ApplicationName = config["applicationName"] ?? "/";
		}

		MembershipDB Db()
		{
			return new MembershipDB(_connectionStringName);
		}

		public override void CreateRole(string roleName)
		{
			if (string.IsNullOrEmpty(roleName))
				throw new ArgumentException("The role name is empty.");
			if (RoleExists(roleName))
				throw new ProviderException("The role '" + roleName + "' already exists.");
			Db().Execute("INSERT INTO [Roles] ([RoleName]) VALUES (@0)", roleName);
		}

		public override bool DeleteRole(string roleName, bool throwOnPopulatedRole)
		{
			MembershipDB db = Db();
			if (throwOnPopulatedRole && GetUsersInRole(roleName).Length > 0)
				throw new ProviderException("The role '" + roleName + "' still has users.");
			db.Execute("DELETE FROM [UsersInRoles] WHERE [RoleName]=@0", roleName);
			return db.Execute("DELETE FROM [Roles] WHERE [RoleName]=@0", roleName) > 0;
		}

		public override bool RoleExists(string roleName)
		{
			return Db().Fetch<string>("SELECT [RoleName] FROM [Roles] WHERE [RoleName]=@0", roleName).Count > 0;
		}

		public override string[] GetAllRoles()
		{
			return Db().Fetch<string>("SELECT [RoleName] FROM [Roles] ORDER BY [RoleName]").ToArray();
		}

		public override string[] GetRolesForUser(string username)
		{
			return Db().Fetch<string>("SELECT [RoleName] FROM [UsersInRoles] WHERE [UserName]=@0 ORDER BY [RoleName]", username).ToArray();
		}

		public override string[] GetUsersInRole(string roleName)
		{
			return Db().Fetch<string>("SELECT [UserName] FROM [UsersInRoles] WHERE [RoleName]=@0 ORDER BY [UserName]", roleName).ToArray();
		}

		public override void AddUsersToRoles(string[] usernames, string[] roleNames) { throw new NotSupportedException(); }
		public override void RemoveUsersFromRoles(string[] usernames, string[] roleNames) { throw new NotSupportedException(); }
		public override string[] FindUsersInRole(string roleName, string usernameToMatch) { throw new NotSupportedException(); }
		public override bool IsUserInRole(string username, string roleName) { throw new NotSupportedException(); }
	}
}
