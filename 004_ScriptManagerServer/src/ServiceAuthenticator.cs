/*
 * Checks each user name and password pair against one fixed pair held in the code, rejecting any
 * other with SecurityTokenException.
 */
using System.IdentityModel.Selectors;
using System.IdentityModel.Tokens;

namespace ScriptManagerServer
{
	internal class ServiceAuthenticator : UserNamePasswordValidator
	{
		public override void Validate(string userName, string passwd)
		{
			var userNameIsRight = (userName == "selnoren" && passwd == "secret");
			if (!userNameIsRight)
				throw new SecurityTokenException();
		}
	}
}
