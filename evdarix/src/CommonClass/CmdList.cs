/*
 * Holds shared enums: DMDO lists four clockwise rotations in 90-degree steps, FlagEnum chooses
 * append or cover when adding keyed objects, and layoutStyle names fill and alignment modes for
 * arranging controls.
 */
namespace CommonClass
{
    public enum DMDO
    {
        DEFAULT=0,//0度
        D90=1,//--顺时针90度
        D180=2,//--顺时针180度
        D270=3,//--顺时针270度
    }
    public enum FlagEnum
    {
        APPEND = 1,
        COVER = 2,
    }
    public enum layoutStyle
    {
        NON = 0,
        FIll_PARENT = 1, //填充父(充满父控件区域)--多个控件依次排列,不考虑彼此之间位置关系
        FIll_MAX = 2,//填充最大(充满最大支持文本输出区域)--多个控件依次排列,不考虑彼此之间位置关系
        ALIGN_CENTER = 3, //中心对齐(控件分布在区域中间,并按照由上至下，由左至右排列)--控件依赖关系，每个控件横向间隔由前端及控件决定，控件堆垛及整体区域通过此属性
        ALIGN_CENTER_H = 4,//水平方向中心对齐
        ALIGN_CENTER_V = 5,//垂直方向中心对齐
        ALIGN_LEFT = 6, //左对齐(控件分布在区域左边,并按照由上至下，由左至右排列)--控件位置根据上一个控件的位置推导
        ALIGN_RIGHT = 7, //右对齐(控件分布在区域右边,并按照由上至下，由右至左排列)--控件位置根据下一个控件的位置推导
        ALIGN_TOP=8,//顶端对齐
        ALIGN_BOTTOM=9,//底端对齐
    }
}
