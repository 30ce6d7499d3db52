/*
 * Table access for JoinToCMDData rows, using only DataContext's shared operations.
 */
using IxteNo.Data.Context;
using IxteNo.Model.JoinToCMDEntity;

namespace IxteNo.Data.Components.Repository
{
    public class JoinToCMDDataRepository : DataContext<JoinToCMDData>
    {
    }
}
