/*
 * Declares an empty public class in the Bodega namespace, with no members.
 */
using Devart.Data.PostgreSql;

namespace Bodega
{
    public class BodegaPlaceholder
    {
    }
}
