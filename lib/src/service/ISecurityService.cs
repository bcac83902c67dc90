using System.Data;
using System.Collections;

using lib.security;
using lib.remote;
using lib.info;

namespace lib.service
{
	/// <summary>Summary description for ISecurityService.</summary>
	public interface ISecurityService
	{
		//--------------------------------------------------------
		DataSet checkValidStation(string a_site, string a_workstation, string a_ip);

		//--------------------------------------------------------
		DataSet checkValidStationAndUser(string a_site, string a_workstation, string a_ip, string a_user);

		//--------------------------------------------------------
		void checkValidSession(ClientSecuritySession a_sess);

		//--------------------------------------------------------
		void validatePassword(string a_policy_code, string a_user, string a_pw);

		//--------------------------------------------------------
		SecurityServiceLoginInfo checkUserPassword(string a_policy_code, string a_user, string a_pw);

		//--------------------------------------------------------
		void setPassword(string a_policy_code, string a_user, string a_pw);

		//--------------------------------------------------------
		void resetPasswordStatus(string a_policy_code, string a_user);

		//--------------------------------------------------------
		string generatePassword(string a_policy, string a_user);

		//--------------------------------------------------------
		PasswordInfo getPasswordInfo(string a_policy_code, string a_user);

		//--------------------------------------------------------
		void setPasswordInfo(string a_policy_code, string a_user, PasswordInfo a_info);

		//--------------------------------------------------------
		SecurityServiceLoginInfo login(SecurityServiceBeforeLoginInfo a_login_info, string a_validation_token);

		//--------------------------------------------------------
		void logout();

		//--------------------------------------------------------
		DataTable getAllFunction(string a_lang);

		//--------------------------------------------------------
		string getLoginStatus(string a_lang, string a_policy_code, string a_user);

		//--------------------------------------------------------
		SecurityServiceBeforeLoginInfo getLoginInfo(string a_site, string a_workstation, string a_user, string a_lang);

		//--------------------------------------------------------
		IDictionary getClientCustomization();

		//--------------------------------------------------------
		AppVersion getVersionInfo(string a_site);

		//--------------------------------------------------------
		DataTable getUserAccessFunction(string a_lang);

		//--------------------------------------------------------
		IDictionary getUserRemarks();

		//--------------------------------------------------------
		DataTable getPasswordPolicy(string a_policy);

		//--------------------------------------------------------
		void removePasswordPolicyCache(string a_policy);

		//--------------------------------------------------------
		void logLoginSuccess(string a_site, string a_policy, SecuritySession a_sess);

		//--------------------------------------------------------
		void logLoginFailure(string a_site, string a_policy, SecuritySession a_sess, string a_error);

		//--------------------------------------------------------
		void logLogout(string a_site, string a_policy, SecuritySession a_sess);

		//--------------------------------------------------------
		SecuritySession getLoginSession(string a_site, string a_session_id);

		//--------------------------------------------------------
		DataTable getAllLoginSessions();

		//--------------------------------------------------------
		void forceLogout(string a_sess_id);

		//--------------------------------------------------------
		RemoteInfo getConnectionInfo(string a_site);

		//--------------------------------------------------------
		RemoteInfo getConnectionInfo(string a_site, string a_connect_mode);

	}
}
