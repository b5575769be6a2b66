using System;

namespace Velbetro.Shop.Base.ErrorCodes.Mall
{
    /// <summary>
    /// 类目错误代码
    /// </summary>
    public class CategoryErrorCodes
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "02";

        /// <summary>
        /// 错误异常
        /// </summary>
        public const string Exception = "001";

        public const string Failure = "002";

        public const string ParamsError = "003";
        /// <summary>
        /// 该类目已存在
        /// </summary>
        public const string CategoryIsAreadyExist = "004";
        /// <summary>
        /// 类目不存在
        /// </summary>
        public const string CategoryIsNotExist = "005";
        /// <summary>
        /// 类目名称不能为空
        /// </summary>
        public const string CategoryNameIsNotNull = "006";
        /// <summary>
        /// 存在下级分类，删除或者移动
        /// </summary>
        public const string SubCategoriesIsExist = "007";
        /// <summary>
        /// 存在与该分类绑定的模板
        /// </summary>
        public const string SubProductTemplatesIsExist = "008";
        /// <summary>
        /// 叶子类目禁止新增下级节点
        /// </summary>
        public const string LeafCategoryForbidAddSub = "009";
        /// <summary>
        /// 属性名称不能为空
        /// </summary>
        public const string ProductPropertyNameIsNotNull = "010";
        /// <summary>
        /// 已存在该属性
        /// </summary>
        public const string ProductPropertyIsAreadyExist = "011";
        /// <summary>
        /// 属性信息不存在
        /// </summary>
        public const string ProductPropertyIsNotExist = "012";
        /// <summary>
        /// 已存在该属性值
        /// </summary>
        public const string ProductPropertyValueIsAreadyExist = "013";
        /// <summary>
        /// 品牌信息不存才
        /// </summary>
        public const string BrandIsNotExist = "014";
        /// <summary>
        /// 品牌已经存在
        /// </summary>
        public const string BrandIsAlreadyExist = "015";
        /// <summary>
        /// 品牌名称不能为空
        /// </summary>
        public const string BrandNameIsNotNull = "016";
        /// <summary>
        /// 规格名称不能为空
        /// </summary>
        public const string SpecificationNameIsNotNull = "017";
        /// <summary>
        /// 规格值名称不能为空
        /// </summary>
        public const string SpecificationValueNameIsNotNull = "018";
        /// <summary>
        /// 存在相同的规格
        /// </summary>
        public const string SpecificationIsExist = "019";
        /// <summary>
        /// 商品模板名称不能为空
        /// </summary>
        public const string ProductNameIsNotNull = "020";
        /// <summary>
        /// 商品模板名称超过长度限制
        /// </summary>
        public const string ProductNameLengthGreater = "021";
        /// <summary>
        /// 副标题超过长度限制
        /// </summary>
        public const string ProductSubheadLengthGreater = "022";
        /// <summary>
        /// 条码不能为空
        /// </summary>
        public const string ProductCodeIsNotNull = "023";
        /// <summary>
        /// 品牌未设置
        /// </summary>
        public const string BrandIsNotNull = "024";
        /// <summary>
        /// 条码已存在
        /// </summary>
        public const string ProductCodeIsExist = "025";
        /// <summary>
        /// 相同的条码信息已存在
        /// </summary>
        public const string ProductCodeIsDuplicate = "026";
        /// <summary>
        /// 无规格商品禁止上架
        /// </summary>
        public const string UnSetPricingCannotPutSale = "027";
        /// <summary>
        /// 包含在销售中的商品定义，不可删除
        /// </summary>
        public const string CanNotDeleteProductExistInSales = "028";
        /// <summary>
        /// 属性值名称不能为空
        /// </summary>
        public const string ProductPropertyValueNameIsNotNull = "029";
        /// <summary>
        /// 规格信息不能为空
        /// </summary>
        public const string SpecificationsIsNotNull = "030";
        /// <summary>
        /// 商品模板不存在
        /// </summary>
        public const string ProductTemplateIsNotExist = "031";
        /// <summary>
        /// 商品模板已经禁用
        /// </summary>
        public const string ProductTemplateIsDisabled = "032";
        /// <summary>
        /// 商品模板编号不能为空
        /// </summary>
        public const string ProductTemplateCodeIsNotNull = "033";
        /// <summary>
        /// 商品模板编号已存在
        /// </summary>
        public const string ProductTemplateCodeIsDuplicate = "034";
        /// <summary>
        /// 商品模板编码已经存在
        /// </summary>
        public const string ProductTemplateCodeIsExist = "035";
        /// <summary>
        /// 商品条码不能为空
        /// </summary>
        public const string ImportProductTemplateMainUnitIsNotNull = "036";
        /// <summary>
        /// 条码已经存在
        /// </summary>
        public const string SkuIsEnableForOne = "037";
        /// <summary>
        /// 品类总代理有误
        /// </summary>
        public const string HeadCIdErrCode = "038";
        /// <summary>
        /// 品类ID有误
        /// </summary>
        public const string ClassifyIdErrCode = "039";
        /// <summary>
        /// 品类图片ID有误
        /// </summary>
        public const string ImgIdErrCode = "040";
        /// <summary>
        /// 品类名字为空
        /// </summary>
        public const string ClassifyNameNullErrCode = "041";
        /// <summary>
        /// 品类名字重复
        /// </summary>
        public const string ClassifyNameRepetitionErrCode = "042";
        /// <summary>
        /// 品类节点不可移动
        /// </summary>
        public const string NoMoveErrCode = "043";
        /// <summary>
        /// 品类节点移动错误
        /// </summary>
        public const string MoveErrVode = "044";
        /// <summary>
        /// 品种ID有误
        /// </summary>
        public const string VarietyIdErrCode = "045";
        /// <summary>
        /// 品种名字为空
        /// </summary>
        public const string VarietyNameNullErrCode = "046";
        /// <summary>
        /// 品种名字重复
        /// </summary>
        public const string VarietyNameRepetitionErrCode = "047";
        /// <summary>
        /// 品种不存在
        /// </summary>
        public const string VarietyIsNullErrCode = "048";
        /// <summary>
        /// 禁止销售中的商品下架
        /// </summary>
        public const string ForbidInSaleNotInSale = "049";
        /// <summary>
        /// 品类删除错误
        /// </summary>
        public const string ClassifyDeleteErrCode = "050";
        /// <summary>
        /// 品种删除错误
        /// </summary>
        public const string VarietyDeleteErrCode = "051";
        /// <summary>
        /// 商品销售时间错误
        /// </summary>
        public const string ProductEndSaleDatetime = "052";

        /// <summary>
        /// 服务器正忙，稍后再试
        /// </summary>
        public const string ServerBusy = "053";
        /// <summary>
        /// 采购价不能为空
        /// </summary>
        public const string PurchasePriceNotBlank = "054";
        /// <summary>
        /// 商品模板已被禁用
        /// </summary>
        public const string ProductTemplateWasForbidded="055";
        /// <summary>
        /// 市场价最少0.01
        /// </summary>
        public const string LimitIntervalError = "056";
    }
}
