/*
 * Sharing contract in which ShareMessage takes a picture URL and returns a bool.
 */
using System;

namespace Math.Shared.Interface
{
    public interface IShareManager
    {
        //当前分享管理
        IShareManager ShareManager { get; set; }

        bool ShareMessage(string PicUrl);
    }
}
