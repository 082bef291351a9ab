/*
 * Checks user data before passing it to MyHttpClient: AddUser posts a new user and UpdateUser puts
 * changes to an existing id, each returning the UserData from the call. Invalid input throws
 * ArgumentException before any request is made.
 */
using CydeTo.DataTools;
using CydeTo.Localization;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace CydeTo.Services.UserService
{
    public class UserService
    {
        /// <summary>
        /// 添加用户
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public async Task<UserData> AddUser(UserData user)
        {
            if (user == null)
            {
                throw new ArgumentException(string.Format(MessageInfo.NotNullText, CommonWords.UserInfo));
            }
            // A positive id marks an existing user, so it cannot be added; an id of 0 or below
            // passes.
            if (user.id > 0)
            {
                throw new ArgumentException(string.Format(MessageInfo.AlreadyExist, CommonWords.UserInfo));
            }
            return await MyHttpClient.PostAsJsonAsync("api/User/PostUser", user, true);
        }

        /// <summary>
        /// 更新用户
        /// </summary>
        /// <param name="id"></param>
        /// <param name="user"></param>
        /// <returns></returns>
        public async Task<UserData> UpdateUser(int id, UserData user)
        {
            if (user == null)
            {
                throw new ArgumentException(string.Format(MessageInfo.NotNullText, CommonWords.UserInfo));
            }
            // Zero is rejected as well as negative ids.
            if (id <= 0)
            {
                throw new ArgumentException("用户id小于0");
            }
            // The id travels in the route; the id inside the user object is not compared with it.
            return await MyHttpClient.PutAsJsonAsync<UserData>($"api/User/PutUser/{id}", user);
        }
    }
}
