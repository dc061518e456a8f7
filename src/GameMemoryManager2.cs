/*
 * Wraps a remote key/value memory service reached through HTTP GET requests. One-shot get, set,
 * create and delete calls each start their own coroutine and report a successful result through
 * CallbackCallerClass. Three polling waits are driven from FixedUpdate: one for a value to change,
 * one for a value to equal a target, and one for two values to match together. A wait starts by
 * calling Reset and raising one wait flag. FixedUpdate then sends a poll each time a shared timer
 * reaches the poll interval, and a matching response sets isSuccess and raises a cooldown flag.
 * The cooldown block then calls the caller back once, after COOL_DOWN_PERIOD.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Other scripts reach this component through the static Instance, which is assigned in Start, so
/// it is null until such a component has run its Start.
/// </summary>
public class GameMemoryManager2 : MonoBehaviour
{
    /// <summary>
    /// Key polled by the single-value waits; memoryValue holds either the baseline for the change
    /// wait or the target for the exact-match wait.
    /// </summary>
    private string memoryName;
    private string memoryValue;

    /// <summary>
    /// Keys and expected values for the two-value wait; the expected reply is memoryValue1 + "," +
    /// memoryValue2.
    /// </summary>
    private string memoryName1;
    private string memoryValue1;

    private string memoryName2;
    private string memoryValue2;

    private string gameKey;

    /// <summary>
    /// Routing data for wait callbacks; CallbackCallerClass acts only on the name "GameScreen4",
    /// and returnCallMethod is passed on inside the callback object.
    /// </summary>
    private string callerClassName;
    private string returnCallMethod;

    /// <summary>
    /// Response text that differed from the baseline, kept untrimmed; it stays empty when the
    /// change wait times out.
    /// </summary>
    private string newMemoryValue_WaitForAMemoryValueChange;

    /// <summary>
    /// Limit in seconds, compared against timerWaitForMemoryValue at each poll tick; each public
    /// Wait method sets it.
    /// </summary>
    private float timeoutValue = 0.0f;
    /// <summary>
    /// Each Wait method calls Reset before raising its own flag, so one wait runs at a time; all
    /// three waits advance the same timerWaitForMemoryValue.
    /// </summary>
    private bool waitForMemoryValue = false;
    private bool waitForMemoryValueChange = false;
    private bool waitForTwoMemoryValues = false;
    private float timerWaitForMemoryValue = 0.0f;
    /// <summary>
    /// isSuccess and isTimeout record how a wait ended; isCallbackDone limits the caller to one
    /// callback per wait, even if late poll responses arrive.
    /// </summary>
    private bool isSuccess = false;
    private bool isTimeout = false;
    private bool isCallbackDone = false;

    /// <summary>
    /// Raised when a wait ends, by a match or by timeout; the matching FixedUpdate block delays the
    /// callback by COOL_DOWN_PERIOD, and all three blocks share
    /// timerCooldownPeriodOfMultipleRequests.
    /// </summary>
    private bool cooldownPeriodOfMultipleRequests = false;
    private bool cooldownPeriodOfMultipleRequestsMemChange = false;
    private bool cooldownPeriodOfMultipleRequests2Mem = false;
    private float timerCooldownPeriodOfMultipleRequests = 0.0f;

    public static GameMemoryManager2 Instance { get; set; }
    public bool IS_WAITING = false;

    /// <summary>
    /// Poll interval in seconds; at Unity's default fixed step of 0.02 s, about 15 FixedUpdate
    /// calls pass before a poll request goes out.
    /// </summary>
    private float WAIT_FOR_MEMORY_FREQUENCY = 0.3f;
    /// <summary>
    /// Delay between a wait ending and its callback; about 8 fixed steps at 0.02 s.
    /// </summary>
    private float COOL_DOWN_PERIOD = 0.15f;

    void Start()
    {
        // If a second component of this type runs Start, it replaces this one as Instance.
        Instance = this;
        Reset();
    }

    /// <summary>
    /// Returns every wait field to idle; because each Wait method calls this first, starting a wait
    /// cancels any wait in progress. Unity also calls a method with this name in the Editor when
    /// the component is reset.
    /// </summary>
    private void Reset()
    {
        memoryName = string.Empty;
        memoryValue = string.Empty;

        memoryName1 = string.Empty;
        memoryValue1 = string.Empty;

        memoryName2 = string.Empty;
        memoryValue2 = string.Empty;

        gameKey = string.Empty;

        timeoutValue = 0.0f;

        callerClassName = string.Empty;
        returnCallMethod = string.Empty;

        newMemoryValue_WaitForAMemoryValueChange = string.Empty;

        waitForMemoryValue = false;
        waitForMemoryValueChange = false;
        waitForTwoMemoryValues = false;
        timerWaitForMemoryValue = 0.0f;
        isSuccess = false;
        isTimeout = false;
        isCallbackDone = false;

        cooldownPeriodOfMultipleRequests = false;
        cooldownPeriodOfMultipleRequestsMemChange = false;
        cooldownPeriodOfMultipleRequests2Mem = false;
        timerCooldownPeriodOfMultipleRequests = 0.0f;
        IS_WAITING = false;
    }

    /// <summary>
    /// Runs three pairs of blocks, one pair per wait kind: the first block of a pair polls or times
    /// out, and the second waits out the cooldown and then calls back. Inside FixedUpdate,
    /// Time.deltaTime is the fixed step.
    /// </summary>
    void FixedUpdate()
    {
        if (waitForMemoryValueChange)
        {
            timerWaitForMemoryValue += Time.deltaTime;
            if (timerWaitForMemoryValue >= WAIT_FOR_MEMORY_FREQUENCY)
            {
                // The timeout is checked at each tick before a request is sent; at or past
                // timeoutValue, no request goes out, and unless a poll already succeeded or a
                // callback already ran, the wait ends as a timeout.
                if (timerWaitForMemoryValue >= timeoutValue)
                {
                    if (!isCallbackDone && !isSuccess)
                    {
                        waitForMemoryValueChange = false;
                        Debugger.Log(GetType().Name, "FixedUpdate", "waitForMemoryValueChange making cooldownPeriodOfMultipleRequestsMemChange as true");
                        // A timeout uses the same cooldown and callback path as a success, with
                        // isTimeout set so the caller can tell the two apart.
                        cooldownPeriodOfMultipleRequestsMemChange = true;
                        isTimeout = true;
                    }
                }
                else
                {
                    // A new request starts at each tick without waiting for the previous one, so
                    // several may be in flight; the coroutine's guards let only the first matching
                    // response end the wait.
                    StartCoroutine(WWW_WaitForAMemoryValueChange()); 
                }
                timerWaitForMemoryValue = 0.0f;
            }
        }

        if (cooldownPeriodOfMultipleRequestsMemChange)
        {
            timerCooldownPeriodOfMultipleRequests += Time.deltaTime;
            if (timerCooldownPeriodOfMultipleRequests >= COOL_DOWN_PERIOD)
            {
                // isCallbackDone is set before calling back, so this block calls back at most once
                // per wait, however long its flag stays raised.
                if (!isCallbackDone)
                {
                    isCallbackDone = true;
                    cooldownPeriodOfMultipleRequests = false;
                    Debugger.Log(GetType().Name, "FixedUpdate", "cooldownPeriodOfMultipleRequestsMemChange calling CallbackCallerClass_WaitForAMemoryValueChange()");
                    CallbackCallerClass_WaitForAMemoryValueChange();
                } 
                timerCooldownPeriodOfMultipleRequests = 0.0f;
            }
        }

        // Uses the same tick and timeout logic as the change wait, for the exact-match wait.
        if (waitForMemoryValue)
        {
            timerWaitForMemoryValue += Time.deltaTime;
            if (timerWaitForMemoryValue >= WAIT_FOR_MEMORY_FREQUENCY)
            {
                if (timerWaitForMemoryValue >= timeoutValue)
                {
                    if (!isCallbackDone && !isSuccess)
                    {
                        waitForMemoryValue = false;
                        cooldownPeriodOfMultipleRequests = true;
                        isTimeout = true;
                    }
                }
                else
                {
                    StartCoroutine(WWW_WaitForAMemoryValue()); 
                }
                timerWaitForMemoryValue = 0.0f;
            }
        }

        // Reached both after a match and after a timeout; the callback reads isSuccess and
        // isTimeout to report which happened.
        if (cooldownPeriodOfMultipleRequests)
        {
            timerCooldownPeriodOfMultipleRequests += Time.deltaTime;
            if (timerCooldownPeriodOfMultipleRequests >= COOL_DOWN_PERIOD)
            {
                if (!isCallbackDone)
                {
                    isCallbackDone = true;
                    cooldownPeriodOfMultipleRequests = false;
                    CallbackCallerClass_WaitForAMemoryValue();
                } 
                timerCooldownPeriodOfMultipleRequests = 0.0f;
            }
        }

        // Uses the same tick and timeout logic, for the two-value wait.
        if (waitForTwoMemoryValues)
        {
            timerWaitForMemoryValue += Time.deltaTime;
            if (timerWaitForMemoryValue >= WAIT_FOR_MEMORY_FREQUENCY)
            {
                if (timerWaitForMemoryValue >= timeoutValue)
                {
                    if (!isCallbackDone && !isSuccess)
                    {
                        waitForTwoMemoryValues = false;
                        cooldownPeriodOfMultipleRequests2Mem = true;
                        isTimeout = true;
                    }
                }
                else
                {
                    StartCoroutine(WWW_WaitForTwoMemoryValues());
                }
                timerWaitForMemoryValue = 0.0f;
            }
        }

        if (cooldownPeriodOfMultipleRequests2Mem)
        {
            timerCooldownPeriodOfMultipleRequests += Time.deltaTime;
            if (timerCooldownPeriodOfMultipleRequests >= COOL_DOWN_PERIOD)
            {
                if (!isCallbackDone)
                {
                    isCallbackDone = true;
                    cooldownPeriodOfMultipleRequests2Mem = false;
                    CallbackCallerClass_WaitForTwoMemoryValues();
                } 
                timerCooldownPeriodOfMultipleRequests = 0.0f;
            }
        }
    }



    /* GENERIC METHODS */
    public void WaitForAMemoryValueChange(string memoryName, string memoryValue, float timeoutValue, string callerClassName, string returnCallMethod)
    {
        Debugger.Log("memoryName=" + memoryName + ", memoryValue=" + memoryValue + ", timeoutValue=" + timeoutValue + ", callerClassName=" + callerClassName + ", returnCallMethod=" + returnCallMethod);
        // Reset cancels any current wait; memoryValue is the baseline here, and the wait succeeds
        // on the first poll whose trimmed response differs from the trimmed baseline.
        Reset();
        newMemoryValue_WaitForAMemoryValueChange = string.Empty;
        this.memoryName = memoryName;
        this.memoryValue = memoryValue;
        this.timeoutValue = timeoutValue;
        this.callerClassName = callerClassName;
        this.returnCallMethod = returnCallMethod;
        // Raising the flag last hands control to FixedUpdate, which sends the first request once
        // the poll interval has passed.
        waitForMemoryValueChange = true;
    }

    /// <summary>
    /// Percent-encodes a value for a query string, e.g. "a b&amp;c" becomes "a%20b%26c"; null or
    /// empty input gives an empty parameter, since Uri.EscapeDataString would throw on null.
    /// </summary>
    private static string EscapeQueryValue(string value)
    {
        return string.IsNullOrEmpty(value) ? string.Empty : Uri.EscapeDataString(value);
    }

    /// <summary>
    /// Polls the key once and compares the reply with the baseline; on a difference it marks
    /// success, stores the raw reply and raises the cooldown flag. A request error changes nothing,
    /// and the next tick sends a fresh request.
    /// </summary>
    IEnumerator WWW_WaitForAMemoryValueChange()
    {
        // Only the key is escaped; BraraTix.gameVersion is inserted into the path as it is.
        string makeURL = string.Format(@"http://www.game-memory.example/callbreakking/" + BraraTix.gameVersion + @"/memoryTools/get_mem_value.php?memKey={0}", EscapeQueryValue(memoryName));
        WWW www = new WWW(makeURL);
        // Yields one frame at a time until the request finishes or reports an error.
        while ((!www.isDone) && (string.IsNullOrEmpty(www.error)))
        {
            yield return null;
        }
        if (string.IsNullOrEmpty(www.error))
        {
            Debugger.Log("WWW_WaitForAMemoryValueChange", "www.text = " + www.text.Trim());
            Debugger.Log("WWW_WaitForAMemoryValueChange", "memoryValue = " + memoryValue.Trim());
            // Both sides are trimmed so that surrounding whitespace does not count as a change;
            // e.g. a baseline "5" and a reply "5\n" are equal.
            if (!www.text.Trim().Equals(memoryValue.Trim()))
            {
                Debugger.Log("Condition = " + isTimeout + !isSuccess + waitForMemoryValueChange + !cooldownPeriodOfMultipleRequestsMemChange + !isCallbackDone);
                // Drops a reply that arrives after a timeout, after another poll already
                // succeeded, or once the cooldown or callback has begun.
                if ((!isTimeout) && (!isSuccess) && (waitForMemoryValueChange) && (!cooldownPeriodOfMultipleRequestsMemChange) && (!isCallbackDone))
                {
                    isSuccess = true;
                    waitForMemoryValueChange = false;
                    cooldownPeriodOfMultipleRequestsMemChange = true;
                    // Stored untrimmed, unlike the text used in the comparison.
                    newMemoryValue_WaitForAMemoryValueChange = www.text;
                } 
            }
        }
    }

    /// <summary>
    /// The flags report whether the wait ended on a change or on timeout. On timeout the new value
    /// is still empty.
    /// </summary>
    private void CallbackCallerClass_WaitForAMemoryValueChange()
    {
        Debugger.Log(GetType().Name, "CallbackCallerClass_WaitForAMemoryValueChange", string.Empty);
        // Only the caller class name goes into the GameMemoryVar, because that is all
        // CallbackCallerClass reads from it.
        GameMemoryVar gmv = new GameMemoryVar();
        gmv.setCallerClassName(callerClassName);
        GameMemoryCallbackVar gmcv = new GameMemoryCallbackVar();
        gmcv.setReturnCallMethod(returnCallMethod);
        gmcv.setIsSuccess(isSuccess);
        gmcv.setIsTimeout(isTimeout);
        gmcv.setNewMemoryValue(newMemoryValue_WaitForAMemoryValueChange);
        CallbackCallerClass(gmv, gmcv);
    }

    /// <summary>
    /// Starts an exact-match wait that succeeds on the first poll whose trimmed reply equals
    /// memoryValue; memoryValue itself is not trimmed, so a target with surrounding spaces can
    /// never match. Like the other waits, it resets all state first.
    /// </summary>
    public void WaitForAMemoryValue(string memoryName, string memoryValue, float timeoutValue, string callerClassName, string returnCallMethod)
    {
        Debugger.Log(GetType().Name, "WaitForAMemoryValue", "memoryName=" + memoryName + ", memoryValue=" + memoryValue + ", timeoutValue=" + timeoutValue + ", callerClassName=" + callerClassName + ", returnCallMethod=" + returnCallMethod);
        Reset();
        this.memoryName = memoryName;
        this.memoryValue = memoryValue;
        this.timeoutValue = timeoutValue;
        this.callerClassName = callerClassName;
        this.returnCallMethod = returnCallMethod;
        waitForMemoryValue = true;
    }

    /// <summary>
    /// One poll for the exact-match wait; every condition is checked together, so an error, a
    /// different value or an already-ended wait leaves the state unchanged.
    /// </summary>
    IEnumerator WWW_WaitForAMemoryValue()
    {
        string makeURL = string.Format(@"http://www.game-memory.example/callbreakking/" + BraraTix.gameVersion + @"/memoryTools/get_mem_value.php?memKey={0}", EscapeQueryValue(memoryName));
        WWW www = new WWW(makeURL);
        while ((!www.isDone) && (string.IsNullOrEmpty(www.error)))
        {
            yield return null;
        }
        if ((string.IsNullOrEmpty(www.error)) && (www.text.Trim().Equals(memoryValue)) && (!isTimeout) && (!isSuccess) && (waitForMemoryValue) && (!cooldownPeriodOfMultipleRequests) && (!isCallbackDone))
        {
            isSuccess = true;
            waitForMemoryValue = false;
            cooldownPeriodOfMultipleRequests = true;
        }
    }

    /// <summary>
    /// Reports whether the wait ended on a match or on timeout.
    /// </summary>
    private void CallbackCallerClass_WaitForAMemoryValue()
    {
        Debugger.Log(GetType().Name, "CallbackCallerClass_WaitForAMemoryValue", string.Empty);
        GameMemoryVar gmv = new GameMemoryVar();
        gmv.setCallerClassName(callerClassName);
        GameMemoryCallbackVar gmcv = new GameMemoryCallbackVar();
        gmcv.setReturnCallMethod(returnCallMethod);
        gmcv.setIsSuccess(isSuccess);
        gmcv.setIsTimeout(isTimeout);
        CallbackCallerClass(gmv, gmcv);
    }

    /// <summary>
    /// Starts a wait that succeeds when one request for both keys returns the two expected values
    /// joined by a comma; e.g. the values "3" and "7" must come back as "3,7".
    /// </summary>
    public void WaitFor2MemoryValues(string memoryName1, string memoryValue1, string memoryName2, string memoryValue2, float timeoutValue, string callerClassName, string returnCallMethod)
    {
        Debugger.Log(GetType().Name, "WaitFor2MemoryValues", "memoryName1=" + memoryName1 + ", memoryValue1=" + memoryValue1 + "memoryName2=" + memoryName2 + ", memoryValue2=" + memoryValue2 + ", timeoutValue=" + timeoutValue + ", callerClassName=" + callerClassName + ", returnCallMethod=" + returnCallMethod);
        Reset();
        this.memoryName1 = memoryName1;
        this.memoryValue1 = memoryValue1;
        this.memoryName2 = memoryName2;
        this.memoryValue2 = memoryValue2;
        this.timeoutValue = timeoutValue;
        this.callerClassName = callerClassName;
        this.returnCallMethod = returnCallMethod;
        waitForTwoMemoryValues = true;
    }

    IEnumerator WWW_WaitForTwoMemoryValues()
    {
        // Both keys go into a single request, so both values arrive in one reply.
        string makeURL = string.Format(@"http://www.game-memory.example/callbreakking/" + BraraTix.gameVersion + @"/memoryTools/get_two_mem_value_together.php?memKey1={0}&memKey2={1}", EscapeQueryValue(memoryName1), EscapeQueryValue(memoryName2));
        WWW www = new WWW(makeURL);
        while ((!www.isDone) && (string.IsNullOrEmpty(www.error)))
        {
            yield return null;
        }
        // The whole trimmed reply is compared, so a space around the comma or any extra field
        // prevents a match, e.g. "3, 7" does not equal "3,7".
        if ((string.IsNullOrEmpty(www.error)) && (www.text.Trim().Equals(memoryValue1 + "," + memoryValue2)) && (!isTimeout) && (!isSuccess) && (waitForTwoMemoryValues) && (!cooldownPeriodOfMultipleRequests) && (!isCallbackDone))
        {
            isSuccess = true;
            waitForTwoMemoryValues = false;
            cooldownPeriodOfMultipleRequests = true;
        }
    }

    /// <summary>
    /// Reports the two-value wait's result in the same form as the exact-match wait, with no value
    /// attached.
    /// </summary>
    private void CallbackCallerClass_WaitForTwoMemoryValues()
    {
        Debugger.Log(GetType().Name, "CallbackCallerClass_WaitForTwoMemoryValues", string.Empty);
        GameMemoryVar gmv = new GameMemoryVar();
        gmv.setCallerClassName(callerClassName);
        GameMemoryCallbackVar gmcv = new GameMemoryCallbackVar();
        gmcv.setReturnCallMethod(returnCallMethod);
        gmcv.setIsSuccess(isSuccess);
        gmcv.setIsTimeout(isTimeout);
        CallbackCallerClass(gmv, gmcv);
    }

    /// <summary>
    /// One-shot read that leaves the wait state untouched, so it can run alongside a wait; the
    /// result reaches the caller only if the request succeeds.
    /// </summary>
    public void GetAMemoryValue(string memoryName, string callerClassName, string returnCallMethod)
    {
        Debugger.Log(GetType().Name, "GetAMemoryValue", "memoryName=" + memoryName + ", callerClassName=" + callerClassName + ", returnCallMethod=" + returnCallMethod);
        GameMemoryVar gm = new GameMemoryVar();
        gm.setMemoryName(memoryName);
        gm.setCallerClassName(callerClassName);
        gm.setReturnCallMethod(returnCallMethod);
        StartCoroutine(WWW_GetAMemoryValue(gm));
    }

    IEnumerator WWW_GetAMemoryValue(GameMemoryVar gameMemoryVar)
    {
        // The stored memory name is used as a PlayerPrefs key, and the string saved under it
        // (empty when absent) is what is sent as memKey.
        string makeURL = string.Format(@"http://www.game-memory.example/callbreakking/" + BraraTix.gameVersion + @"/memoryTools/get_mem_value.php?memKey={0}", EscapeQueryValue(PlayerPrefs.GetString(gameMemoryVar.getMemoryName())));
        WWW www = new WWW(makeURL);
        while ((!www.isDone) && (string.IsNullOrEmpty(www.error)))
        {
            yield return null;
        }
        // A failed request produces no callback, so in that case the caller receives nothing.
        if (string.IsNullOrEmpty(www.error))
        {
            GameMemoryCallbackVar gameMemoryCallbackVar = new GameMemoryCallbackVar();
            gameMemoryCallbackVar.setReturnCallMethod(gameMemoryVar.getReturnCallMethod());
            gameMemoryCallbackVar.setIsSuccess(true);
            gameMemoryCallbackVar.setIsTimeout(false);
            // The value is trimmed before it is handed back.
            gameMemoryCallbackVar.setMemoryValue(www.text.Trim());
            CallbackCallerClass(gameMemoryVar, gameMemoryCallbackVar);
        }
    }

    /// <summary>
    /// Sends a one-shot update; the arguments are packed into a new GameMemoryVar, so concurrent
    /// one-shot calls do not share state with each other or with the waits.
    /// </summary>
    public void SetAMemoryValue(string uniqueId, int companyId, int appId, int appModeId, string memoryName, string memoryValue, string callerClassName, string returnCallMethod)
    {
        Debugger.Log(GetType().Name, "SetAMemoryValue", "memoryName=" + memoryName + "memoryValue=" + memoryValue + ", callerClassName=" + callerClassName + ", returnCallMethod=" + returnCallMethod);
        GameMemoryVar gm = new GameMemoryVar();
        gm.setUniqueId(uniqueId);
        gm.setCompanyId(companyId);
        gm.setAppId(appId);
        gm.setAppModeId(appModeId);
        gm.setMemoryName(memoryName);
        gm.setMemoryValue(memoryValue);
        gm.setCallerClassName(callerClassName);
        gm.setReturnCallMethod(returnCallMethod);
        StartCoroutine(WWW_SetAMemoryValue(gm));
    }

    IEnumerator WWW_SetAMemoryValue(GameMemoryVar gameMemoryVar)
    {
        // The integer ids are written as plain numbers, and the string arguments are escaped.
        string makeURL = string.Format(@"http://www.game-memory.example/callbreakking/" + BraraTix.gameVersion + @"/memoryTools/update_mem_key.php?uniqueId={0}&companyId={1}&appId={2}&appModeId={3}&value={4}&memKey={5}", EscapeQueryValue(gameMemoryVar.getUniqueId()), gameMemoryVar.getCompanyId(), gameMemoryVar.getAppId(), gameMemoryVar.getAppModeId(), EscapeQueryValue(gameMemoryVar.getMemoryValue()), EscapeQueryValue(gameMemoryVar.getMemoryName()));
        WWW www = new WWW(makeURL);
        while ((!www.isDone) && (string.IsNullOrEmpty(www.error)))
        {
            yield return null;
        }
        // Only the exact trimmed reply "key_updated" counts as success; any other reply or an
        // error gives no callback.
        if ((string.IsNullOrEmpty(www.error)) && (www.text.Trim().Equals("key_updated")))
        {
            GameMemoryCallbackVar gameMemoryCallbackVar = new GameMemoryCallbackVar();
            gameMemoryCallbackVar.setReturnCallMethod(gameMemoryVar.getReturnCallMethod());
            gameMemoryCallbackVar.setIsSuccess(true);
            gameMemoryCallbackVar.setIsTimeout(false);
            CallbackCallerClass(gameMemoryVar, gameMemoryCallbackVar);
        }
    }

    /// <summary>
    /// Follows the same pattern as SetAMemoryValue, adding gameKey to the request and leaving out
    /// the value.
    /// </summary>
    public void DeleteAMemoryKey(string uniqueId, int companyId, int appId, int appModeId, string memoryName, string gameKey, string callerClassName, string returnCallMethod)
    {
        Debugger.Log(GetType().Name, "DeleteAMemoryKey", "memoryName=" + memoryName + "gameKey=" + gameKey + ", callerClassName=" + callerClassName + ", returnCallMethod=" + returnCallMethod);
        GameMemoryVar gm = new GameMemoryVar();
        gm.setUniqueId(uniqueId);
        gm.setCompanyId(companyId);
        gm.setAppId(appId);
        gm.setAppModeId(appModeId);
        gm.setMemoryName(memoryName);
        gm.setGameKey(gameKey);
        gm.setCallerClassName(callerClassName);
        gm.setReturnCallMethod(returnCallMethod);
        StartCoroutine(WWW_DeleteAMemoryKey(gm));
    }

    IEnumerator WWW_DeleteAMemoryKey(GameMemoryVar gameMemoryVar)
    {
        string makeURL = string.Format(@"http://www.game-memory.example/callbreakking/" + BraraTix.gameVersion + @"/memoryTools/delete_mem_key.php?uniqueId={0}&companyId={1}&appId={2}&appModeId={3}&gameKey={4}&memKey={5}", EscapeQueryValue(gameMemoryVar.getUniqueId()), gameMemoryVar.getCompanyId(), gameMemoryVar.getAppId(), gameMemoryVar.getAppModeId(), EscapeQueryValue(gameMemoryVar.getGameKey()), EscapeQueryValue(gameMemoryVar.getMemoryName()));
        WWW www = new WWW(makeURL);
        while ((!www.isDone) && (string.IsNullOrEmpty(www.error)))
        {
            yield return null;
        }
        // Success requires the trimmed reply "Deleted"; anything else gives no callback.
        if ((string.IsNullOrEmpty(www.error)) && (www.text.Trim().Equals("Deleted")))
        {
            GameMemoryCallbackVar gameMemoryCallbackVar = new GameMemoryCallbackVar();
            gameMemoryCallbackVar.setReturnCallMethod(gameMemoryVar.getReturnCallMethod());
            gameMemoryCallbackVar.setIsSuccess(true);
            gameMemoryCallbackVar.setIsTimeout(false);
            CallbackCallerClass(gameMemoryVar, gameMemoryCallbackVar);
        }
    }

    /// <summary>
    /// Sends every field that set sends, plus gameKey.
    /// </summary>
    public void CreateAMemoryKey(string uniqueId, int companyId, int appId, int appModeId, string memoryName, string memoryValue, string gameKey, string callerClassName, string returnCallMethod)
    {
        Debugger.Log(GetType().Name, "CreateAMemoryKey", "memoryName=" + memoryName + "memoryValue=" + memoryValue + "gameKey=" + gameKey + ", callerClassName=" + callerClassName + ", returnCallMethod=" + returnCallMethod);
        GameMemoryVar gm = new GameMemoryVar();
        gm.setUniqueId(uniqueId);
        gm.setCompanyId(companyId);
        gm.setAppId(appId);
        gm.setAppModeId(appModeId);
        gm.setMemoryName(memoryName);
        gm.setMemoryValue(memoryValue);
        gm.setGameKey(gameKey);
        gm.setCallerClassName(callerClassName);
        gm.setReturnCallMethod(returnCallMethod);
        StartCoroutine(WWW_CreateAMemoryKey(gm));
    }

    IEnumerator WWW_CreateAMemoryKey(GameMemoryVar gameMemoryVar)
    {
        string makeURL = string.Format(@"http://www.game-memory.example/callbreakking/" + BraraTix.gameVersion + @"/memoryTools/create_mem_key.php?uniqueId={0}&companyId={1}&appId={2}&appModeId={3}&gameKey={4}&memKey={5}&memValue={6}", EscapeQueryValue(gameMemoryVar.getUniqueId()), gameMemoryVar.getCompanyId(), gameMemoryVar.getAppId(), gameMemoryVar.getAppModeId(), EscapeQueryValue(gameMemoryVar.getGameKey()), EscapeQueryValue(gameMemoryVar.getMemoryName()), EscapeQueryValue(gameMemoryVar.getMemoryValue()));
        WWW www = new WWW(makeURL);
        while ((!www.isDone) && (string.IsNullOrEmpty(www.error)))
        {
            yield return null;
        }
        // Success requires the trimmed reply "Created"; anything else gives no callback.
        if ((string.IsNullOrEmpty(www.error)) && (www.text.Trim().Equals("Created")))
        {
            GameMemoryCallbackVar gameMemoryCallbackVar = new GameMemoryCallbackVar();
            gameMemoryCallbackVar.setReturnCallMethod(gameMemoryVar.getReturnCallMethod());
            gameMemoryCallbackVar.setIsSuccess(true);
            gameMemoryCallbackVar.setIsTimeout(false);
            CallbackCallerClass(gameMemoryVar, gameMemoryCallbackVar);
        }
    }

    /// <summary>
    /// Routes a result by comparing the caller class name with a single literal; only "GameScreen4"
    /// is handled, through its static Instance, and any other name drops the result. A null caller
    /// class name throws here.
    /// </summary>
    private void CallbackCallerClass(GameMemoryVar gameMemoryVar, GameMemoryCallbackVar gameMemoryCallbackVar)
    {
        Debugger.Log(GetType().Name, "CallbackCallerClass", "Caller-Class=" + gameMemoryVar.getCallerClassName() + ", Callback-Method=" + gameMemoryCallbackVar.getReturnCallMethod());
        if (gameMemoryVar.getCallerClassName().Equals("GameScreen4"))
        {
            GameScreen4.Instance.GameMemoryManager_Callback(gameMemoryCallbackVar);
        }
    }
}
