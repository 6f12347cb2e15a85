/*
 * Enumerations of numeric codes for an LCD/LED display device: file types, advertising media,
 * panel models, audio and caption speeds, colour styles and screen modes. Each member carries a
 * System.ComponentModel Description attribute with a Chinese label that reflection can read as
 * display text.
 */
using System.ComponentModel;

namespace CSharpDemo
{
    #region 屏幕显示文件类型
    /// <summary>
    /// Values are explicit, non-contiguous hex codes. A number in a gap, such as 0x15, can still be
    /// cast to this type but matches no named member.
    /// </summary>
    public enum E_LcdFileType
    {
        [Description("广告视频")]
        LCD_TYPE_AD_FILES = 0x10,			//广告视频

        [Description("转码后的AAC文件")]
        LCD_TYPE_AAC = 0x14,					//转码后的AAC文件

        [Description("lcd显示的logo")]
        LCD_TYPE_LOGO = 0x16,                 //lcd显示的logo

        [Description("lcd显示中间P的图片下发")]
        LCD_TYPE_TITLE = 0x17,                //lcd显示中间P的图片下发

    }
    #endregion

    #region 广告类型
    /// <summary>
    /// Members after the explicit zero number themselves upward by one, so QY_QRCODE_PICTURES is 4.
    /// Inserting a member shifts every later value.
    /// </summary>
    public enum E_AdvertisingType
    {
        [Description("广告视频")]
        QY_AD_VIDEO = 0,             //广告视频
        [Description("广告图片")]
        QY_AD_PICTURES,              //广告图片
        [Description("闲时背景图片")]
        QY_BG_IDLE_PICTURES,
        [Description("忙时背景图片")]
        QY_BG_BUSY_PICTURES,
        [Description("收费二维码图片")]
        QY_QRCODE_PICTURES,			//二维码图片
        [Description("入口固定码图片")]
        QY_ENTER_FIXED_CODE_PIC,//入口固定码
        [Description("入口动态码图片")]
        QY_ENTER_DYNAMIC_CODE_PIC,//入口动态码

        [Description("出口固定码图片")]
        QY_EXIT_FIXED_CODE_PIC,//出口固定码
        [Description("出口动态码图片")]
        QY_EXIT_DYNAMIC_CODE_PIC,//出口动态码

        /// <summary>
        /// Its value is 9, equal to the count of members declared before it.
        /// </summary>
        [Description("")]
        QY_PLAY_MAX,
    }
    #endregion

    #region 屏幕面板类型
    public enum E_LcdPaType
    {
        [Description("mipi 15.6寸")]
        MIPI_2_LVDS_15 = 0,
        [Description("mipi 18.5寸")]
        MIPI_2_LVDS_18,
        [Description("mipi 21.5寸")]
        MIPI_2_LVDS_21,
        [Description("mipi 9寸")]
        MIPI_2_LVDS_9,
        [Description("mipi 10.1寸")]
        MIPI_2_LVDS_10_1,
        /// <summary>
        /// Its value is 5, the count of panel models above it, and it carries no Description.
        /// </summary>
        MIPI_2_LVDS_MAX,
    }
    #endregion

    #region 音频播放速度
    /// <summary>
    /// Values run from fastest (0) to slowest (2), so a larger number means slower playback.
    /// </summary>
    public enum E_LCDAudioSpeed
    {
        [Description("快速")]
        AUDIO_SPEED_FAST = 0,        //音频播放器速度快
        [Description("中速")]
        AUDIO_SPEED_MEDIUM,         //音频播放器速度中
        [Description("慢速")]
        AUDIO_SPEED_IDLING,         //音频播放器速度慢
    }
    #endregion

    #region 字幕滚动速度
    public enum E_LCDFontRollingSpeed
    {
        [Description("快速")]
        FONT_SPEED_FAST = 0,     //滚动字幕滚动速度快
        [Description("中速")]
        FONT_SPEED_MEDIUM,      //滚动字幕滚动速度中
        [Description("慢速")]
        FONT_SPEED_IDLING,      //滚动字幕滚动速度慢
    }
    #endregion

       #region 高亮界面（风格）参数定义
    public enum E_LCD_STYLE
    {
        [Description("绿色")]
        E_STYLE_GREEN = 0,
        [Description("蓝色")]
        E_STYLE_BULE,         //蓝色
        [Description("自定义")]
        E_STYLE_CUSTOM,
    }
       #endregion

    #region 控制屏模式
    /// <summary>
    /// LS_MODE_UNKNOW is 0, the default of any uninitialized field of this type. LS_MODE_MAX is 4.
    /// </summary>
    public enum E_LedScreenMode
    {
        [Description("")]
        LS_MODE_UNKNOW = 0,
        [Description("脱机使能")]
        LS_MODE_OFFLINE,		    //脱机使能
        [Description("使能，不分区联机、脱机")]
        LS_MODE_ENABLE,			//使能，不分区联机、脱机
        [Description("不使能")]
        LS_MODE_DISABLE,		//不使能
        [Description("")]
        LS_MODE_MAX,
    }
    #endregion

}
