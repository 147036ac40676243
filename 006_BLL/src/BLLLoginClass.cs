/*
 * Validates a login by encrypting the plain password with DESEncrypt.Encrypt and passing that
 * ciphertext, with the login name, to BLLUserClass.GetEntity, whose user record is returned.
 */
using DAL;
using System.Data.SqlClient;
using Model;
using Common;


namespace BLL
{
    public class BllLoginClass
    {
        /// <summary>
        /// 获取登录用户
        /// </summary>
        /// <param name="loginName"></param>
        /// <param name="passWord"></param>
        /// <returns></returns>
        public static T_User GetLoginUser(string loginName, string passWord)
        {
            string str = DESEncrypt.Encrypt(passWord);
            T_User user = BLLUserClass.GetEntity(loginName, str);

            return user;
        }
    }
}
