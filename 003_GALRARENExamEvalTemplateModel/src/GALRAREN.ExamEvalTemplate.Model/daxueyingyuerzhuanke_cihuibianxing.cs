namespace GALRAREN.ExamEvalTemplate.Model
{
    /// <summary>
    /// 上下文中的实体集 daxueyingyuerzhuanke_cihuibianxing（本部分没有代码读取它的成员）
    /// </summary>
    public class daxueyingyuerzhuanke_cihuibianxing
    {
    }
}
