/*
 * Tells RegionBuilder how many numbers form a position: J2K two, CART three.
 */
namespace net.taltaza.region {
    public enum COORD {
        J2K, CART
    }
}
