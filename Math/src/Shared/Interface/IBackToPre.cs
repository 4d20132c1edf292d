/*
 * Two callbacks an implementer exposes: one to go back, one to refresh.
 */
using System;

namespace Math.Shared.Interface
{
    /// <summary>
    /// 从打开的页面返回到原来的页面
    /// </summary>
    public interface IBackToPre
    {

        void OnBack();

        void Refresh();
    }
}
