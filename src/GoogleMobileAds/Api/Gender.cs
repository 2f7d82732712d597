/*
 * Gender values for a user; Unknown is first, so default(Gender) is Unknown.
 */
namespace GoogleMobileAds.Api {
    public enum Gender {
        Unknown, Male, Female
    }
}
