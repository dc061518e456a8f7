/*
 * Plain data holder for the arguments of one GameMemoryManager2 request, carried from the public
 * method that builds it to the coroutine that sends it and on to CallbackCallerClass for routing.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fields start as null or zero, and each request sets only the ones it needs; e.g. the wait
/// callbacks set only callerClassName.
/// </summary>
public class GameMemoryVar
{
    /// <summary>
    /// uniqueId and the three ids below are sent in set, create and delete requests; the ids are
    /// written into the request as plain numbers.
    /// </summary>
    private string uniqueId;
    private int companyId;
    private int appId;
    private int appModeId;
    private string memoryName;
    private string memoryValue;
    private string memoryName1;
    private string memoryValue1;
    private string memoryName2;
    private string memoryValue2;
    /// <summary>
    /// Sent only by create and delete requests.
    /// </summary>
    private string gameKey;
    /// <summary>
    /// Compared exactly with "GameScreen4" in CallbackCallerClass; a null value makes that
    /// comparison throw.
    /// </summary>
    private string callerClassName;
    /// <summary>
    /// Copied into the callback object so the receiver can tell which reply it is handling.
    /// </summary>
    private string returnCallMethod;

    public GameMemoryVar()
    {

    }

    public string getUniqueId()
    {
        return this.uniqueId;
    }

    public void setUniqueId(string uniqueId)
    {
        this.uniqueId = uniqueId;
    }

    public int getCompanyId()
    {
        return this.companyId;
    }

    public void setCompanyId(int companyId)
    {
        this.companyId = companyId;
    }

    public int getAppId()
    {
        return this.appId;
    }

    public void setAppId(int appId)
    {
        this.appId = appId;
    }

    public int getAppModeId()
    {
        return this.appModeId;
    }

    public void setAppModeId(int appModeId)
    {
        this.appModeId = appModeId;
    }

    /// <summary>
    /// For a one-shot read, the manager treats this name as a PlayerPrefs key and sends the stored
    /// string instead.
    /// </summary>
    public string getMemoryName()
    {
        return this.memoryName;
    }

    public void setMemoryName(string memoryName)
    {
        this.memoryName = memoryName;
    }

    public string getMemoryValue()
    {
        return this.memoryValue;
    }

    public void setMemoryValue(string memoryValue)
    {
        this.memoryValue = memoryValue;
    }

    public string getMemoryName1()
    {
        return this.memoryName1;
    }

    public void setMemoryName1(string memoryName1)
    {
        this.memoryName1 = memoryName1;
    }

    public string getMemoryValue1()
    {
        return this.memoryValue1;
    }

    public void setMemoryValue1(string memoryValue1)
    {
        this.memoryValue1 = memoryValue1;
    }

    public string getMemoryName2()
    {
        return this.memoryName2;
    }

    public void setMemoryName2(string memoryName2)
    {
        this.memoryName2 = memoryName2;
    }

    public string getMemoryValue2()
    {
        return this.memoryValue2;
    }

    public void setMemoryValue2(string memoryValue2)
    {
        this.memoryValue2 = memoryValue2;
    }

    public string getGameKey()
    {
        return this.gameKey;
    }

    public void setGameKey(string gameKey)
    {
        this.gameKey = gameKey;
    }

    public string getCallerClassName()
    {
        return this.callerClassName;
    }

    public void setCallerClassName(string callerClassName)
    {
        this.callerClassName = callerClassName;
    }

    public string getReturnCallMethod()
    {
        return this.returnCallMethod;
    }

    public void setReturnCallMethod(string returnCallMethod)
    {
        this.returnCallMethod = returnCallMethod;
    }
}
