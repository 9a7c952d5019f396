/*
 * Declares a unit of work whose SaveChanges returns an int count.
 */
using System.Linq.Expressions;

namespace GALRAREN.Library.Core
{
    public interface ICoreDbSession
    {
        int SaveChanges();
    }
}
