using Valrolio.Quavirel.PlottingServices;

namespace Valrolio.Quavirel.Publishing;

//
// 摘要:
//     表示发布对话框的结果
public struct OptionsDialogResult
{
    /// <summary>
    /// A null status means the dialog gave no true or false result.
    /// </summary>
    internal bool? m_dlgRes;
    /// <summary>
    /// These references are whatever the dialog code stored. They may be null when the status is
    /// not true.
    /// </summary>
    internal DsdData m_dsdData;
    internal PlotConfig m_plotConfig;

    //
    // 摘要:
    //     检索当前发布选项选择的打印配置
    //
    // 返回结果:
    //     与当前发布作业关联的 PlotConfig 对象。
    public PlotConfig PlotConfig
    {
        get
        {
            return m_plotConfig;
        }
    }

    //
    // 摘要:
    //     检索当前发布选项选择的DSD数据
    //
    // 返回结果:
    //     DSD发布格式的选择对象.
    public DsdData DsdData
    {
        get
        {
            return m_dsdData;
        }
    }

    //
    // 摘要:
    //     检索对话框返回的状态。
    //
    // 返回结果:
    //     对话框返回的状态.
    public bool? Status
    {
        get
        {
            return m_dlgRes;
        }
    }
}
