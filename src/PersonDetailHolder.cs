/// <summary>
/// Holds one player's record as private fields behind Java-style get/set method pairs, with no
/// validation, defaults or conversions. Numeric values are ints that start at 0, and text values
/// stay null until set. Score is kept as a string rather than a number, so callers must parse it
/// for arithmetic or ordering, and logged-in state is likewise a string instead of a bool. Nothing
/// here ties fields together; setting a Facebook id, for example, leaves the logged-in value
/// unchanged, so callers keep those consistent themselves.
/// </summary>
public class PersonDetailHolder {
    int slNo, totalStarValue, totalGamePlayed, countryIdValue;
    string isLoggedIn, guestName, facebookId, cityName, score, facebookName, mobileId;

    public PersonDetailHolder () {
    }

    public int getSlNo () {
        return slNo;
    }

    public void setSlNo (int slNo) {
        this.slNo = slNo;
    }

    public int getTotalStarValue () {
        return totalStarValue;
    }

    public void setTotalStarValue (int totalStarValue) {
        this.totalStarValue = totalStarValue;
    }

    public int getTotalGamePlayed () {
        return totalGamePlayed;
    }

    public void setTotalGamePlayed (int totalGamePlayed) {
        this.totalGamePlayed = totalGamePlayed;
    }

    public int getCountryIdValue () {
        return countryIdValue;
    }

    public void setCountryIdValue (int countryIdValue) {
        this.countryIdValue = countryIdValue;
    }

    public string getIsLoggedIn() {
        return isLoggedIn;	
    }

    public void setIsLoggedIn(string isLoggedIn) {
        this.isLoggedIn = isLoggedIn;
    }

    public string getGuestName() {
        return guestName;	
    }

    public void setGuestName(string guestName) {
        this.guestName = guestName;
    }

    public string getFacebookId()
    {
        return facebookId;
    }

    public void setFacebookId(string facebookId)
    {
        this.facebookId = facebookId;
    }

    public string getCityName()
    {
        return cityName;
    }

    public void setCityName(string cityName)
    {
        this.cityName = cityName;
    }

    public string getScore()
    {
        return score;
    }

    public void setScore(string score)
    {
        this.score = score;
    }

    public string getFacebookName()
    {
        return facebookName;
    }

    public void setFacebookName(string facebookName)
    {
        this.facebookName = facebookName;
    }

    public string getMobileId()
    {
        return mobileId;
    }

    public void setMobileId(string mobileId)
    {
        this.mobileId = mobileId;
    }
}
