/*
 * The callbacks that the host program hooks into Glob for its messages and help pages.
 */
namespace System.Core.Commons
{
    public delegate void TaskParamHander(object param);
}

namespace HCP.Api
{
    public delegate void DelMsgHandle(string msg, bool result);

    public delegate void DelUrlVisitHandle(string title);
}
