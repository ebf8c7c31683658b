// VoySpaceIFace.cs imports this namespace; none of its types is used by this library.
namespace Quantities
{
}
