/*
 * Table access for NordaVan rows, using only DataContext's shared operations.
 */
using IxteNo.Data.Context;
using IxteNo.Model.NordaVanEntity;

namespace IxteNo.Data.Components.Repository
{
    public class NordaVanRepository : DataContext<NordaVan>
    {
    }
}
