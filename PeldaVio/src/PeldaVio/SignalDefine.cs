using System;
using System.Runtime.InteropServices;

namespace PeldaVio
{
    //手动重连相机
    public delegate void signal_reconnectCamera();
    //完成设置检测区域过程
    public delegate void signal_setDetecteROI([MarshalAs(UnmanagedType.U1)]bool aFlag);
    //请求获取检测区域((内部使用)
    public delegate void signal_getDetecteROI();
    //完成设置评估区域过程
    public delegate void signal_setEvaluateROI([MarshalAs(UnmanagedType.U1)]bool aFlag);
    //请求获取评估区域(内部使用)
    public delegate void signal_getEvaluateROI();
    //添加内存库模板(内部使用)
    public delegate void signal_addMemoryModel(Int32 aID);
    //修改内存库模板(内部使用)
    public delegate void signal_modifyModel(Int32 aID);
    //删除内存库中指定模板(内部使用)
    public delegate void signal_deleteModel(Int32 aID);
    //删除内存库中所有模板(内部使用)
    public delegate void signal_deleteAllModel();
    //获取内存库中模板数据(内部使用)
    public delegate void signal_getModel();
    //关闭检测程序
    public delegate void signal_closeExe();
    //通知相机信息可显示或隐藏
    public delegate void signal_setCameraInfoVisible([MarshalAs(UnmanagedType.U1)]bool aFlag);
    //通知定位台信息可显示或隐藏
    public delegate void signal_setCrossLineVisible([MarshalAs(UnmanagedType.U1)]bool aFlag);
    //通知日志画面可显示或隐藏
    public delegate void signal_setLogFrmVisible([MarshalAs(UnmanagedType.U1)]bool aFlag);
    //通知主控制页面是否显示
    public delegate void signal_setMainForm([MarshalAs(UnmanagedType.U1)]bool aFlag);
    //标定定位台完成
    public delegate void signal_calibrateCameraDone(Int32 aType);
    //更新检测结果
    public delegate void signal_updateDetectResAndTime(Int32 camIdx, Int32 time,double x , double y); 
    //更新用户配置
    public delegate void signal_updateUserConfig();
    //目标区域检测完成
    public delegate void signal_targetDetetctTaskDone();

    //当前相机索引更改
    public delegate void signal_CurCamIdxChange(Int32 aTargetFrm);
    //通知画面切换
    public delegate void signal_frmChange(Int32 aTargetFrm);
    //通知定位台画面是否可交互
    public delegate void signal_mouseLocate([MarshalAs(UnmanagedType.U1)]bool aFlag);
    //通知图片扫描是否开启
    public delegate void signal_setPICenterScan([MarshalAs(UnmanagedType.U1)]bool aFlag);
    //检测执行完成
    public delegate void signal_detetctTaskDone();
}
