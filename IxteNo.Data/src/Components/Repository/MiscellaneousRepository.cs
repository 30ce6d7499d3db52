/*
 * Table access for Miscellaneous rows, using only DataContext's shared operations.
 */
using IxteNo.Data.Context;
using IxteNo.Model.Entity;

namespace IxteNo.Data.Components.Repository
{
    public class MiscellaneousRepository : DataContext<Miscellaneous>
    {
    }
}
