/*
 * Gives web accounts their own dialog type while reusing the client dialog unchanged; every
 * argument passes straight to the base constructor, where the key's kind picks the file.
 */
namespace WebRes
{
    /// <summary>
    /// 网站账号的添加和编辑：与客户端账号是同一个对话框，账号类型由 key 决定
    /// </summary>
    public class AddWebAccount : SoftRes.AddSoftAccount
    {
        public AddWebAccount(string key, string skin, string title, string okText, string cancelText, string nicName, string userName, string passWord, bool isAdd)
            : base(key, skin, title, okText, cancelText, nicName, userName, passWord, isAdd)
        {
        }
    }
}
