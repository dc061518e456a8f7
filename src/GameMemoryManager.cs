/*
 * Reads, writes, creates and deletes server-side memory keys over HTTP, and can poll a key until
 * it changes or matches. The one-shot calls (get, set, create, delete) each start a coroutine that
 * builds a query URL, waits for the response and reports success through CallbackCallerClass. The
 * three Wait methods only arm a flag. FixedUpdate then starts a polling coroutine every
 * WAIT_FOR_MEMORY_FREQUENCY seconds. When a coroutine sees a match or the timer runs out, a
 * cooldown phase begins, and after COOL_DOWN_PERIOD the matching CallbackCallerClass_* method
 * reports once. All wait modes share one set of fields, so only one wait can be in progress at a
 * time.
 */
using System.Collections;
using UnityEngine;

public class GameMemoryManager : MonoBehaviour
{
  string memoryName;
  string memoryValue;
  string memoryName1;
  string memoryValue1;
  string memoryName2;
  string memoryValue2;
  string gameKey;
  string callerClassName;
  string returnCallMethod;
  string newMemoryValue_WaitForAMemoryValueChange;
  /// <summary>
  /// Seconds between polls. Inside FixedUpdate, Time.deltaTime gives the fixed step, so with a 0.02
  /// s step a poll starts about every 15 steps.
  /// </summary>
  float WAIT_FOR_MEMORY_FREQUENCY = 0.3f;
  /// <summary>
  /// Delay between a wait finishing (match or timeout) and its callback being delivered.
  /// </summary>
  float COOL_DOWN_PERIOD = 0.15f;
  float timeoutValue;
  bool waitForMemoryValue;
  bool waitForMemoryValueChange;
  bool waitForTwoMemoryValues;
  float timerWaitForMemoryValue;
  bool isSuccess;
  bool isTimeout;
  /// <summary>
  /// Set just before a wait's callback fires, so each wait reports at most once until Reset runs
  /// again.
  /// </summary>
  bool isCallbackDone;
  bool cooldownPeriodOfMultipleRequests;
  bool cooldownPeriodOfMultipleRequestsMemChange;
  bool cooldownPeriodOfMultipleRequests2Mem;
  /// <summary>
  /// Shared by all three cooldown branches in FixedUpdate.
  /// </summary>
  float timerCooldownPeriodOfMultipleRequests;
  public bool IS_WAITING;
  public static GameMemoryManager Instance{ get; set; }

  void Start()
  {
    // Other classes reach this component through Instance, which is assigned here in Start.
    GameMemoryManager.Instance = this;
    this.Reset();
  }

  /// <summary>
  /// Clears every wait field and flag. Each Wait* starter calls this first, which cancels any wait
  /// already in progress.
  /// </summary>
  void Reset()
  {
    this.memoryName = string.Empty;
    this.memoryValue = string.Empty;
    this.memoryName1 = string.Empty;
    this.memoryValue1 = string.Empty;
    this.memoryName2 = string.Empty;
    this.memoryValue2 = string.Empty;
    this.gameKey = string.Empty;
    this.timeoutValue = 0.0f;
    this.callerClassName = string.Empty;
    this.returnCallMethod = string.Empty;
    this.newMemoryValue_WaitForAMemoryValueChange = string.Empty;
    this.waitForMemoryValue = false;
    this.waitForMemoryValueChange = false;
    this.waitForTwoMemoryValues = false;
    this.timerWaitForMemoryValue = 0.0f;
    this.isSuccess = false;
    this.isTimeout = false;
    this.isCallbackDone = false;
    this.cooldownPeriodOfMultipleRequests = false;
    this.cooldownPeriodOfMultipleRequestsMemChange = false;
    this.cooldownPeriodOfMultipleRequests2Mem = false;
    this.timerCooldownPeriodOfMultipleRequests = 0.0f;
    this.IS_WAITING = false;
  }

  void FixedUpdate()
  {
    // Change-wait polling. Coroutines are started on a timer whether or not earlier ones have
    // finished, so several requests can be in flight at once. The guards inside the coroutines let
    // only the first qualifying response count.
    if (this.waitForMemoryValueChange)
    {
      this.timerWaitForMemoryValue = this.timerWaitForMemoryValue + Time.deltaTime;
      if (this.timerWaitForMemoryValue >= this.WAIT_FOR_MEMORY_FREQUENCY)
      {
        // While the accumulated timer is still below timeoutValue, another poll starts. Otherwise,
        // if nothing has succeeded or been reported yet, the wait ends as a timeout and moves to
        // the cooldown phase.
        if (this.timerWaitForMemoryValue < this.timeoutValue)
          this.StartCoroutine(this.WWW_WaitForAMemoryValueChange());
        else if (!this.isCallbackDone && !this.isSuccess)
        {
          this.waitForMemoryValueChange = false;
          Debugger.Log(this.GetType().Name, "FixedUpdate", "waitForMemoryValueChange making cooldownPeriodOfMultipleRequestsMemChange as true");
          this.cooldownPeriodOfMultipleRequestsMemChange = true;
          this.isTimeout = true;
        }
        // The timer restarts at every poll boundary, so each poll interval is measured from zero
        // again.
        this.timerWaitForMemoryValue = 0.0f;
      }
    }
    // Cooldown for the change-wait. After 0.15 s, it delivers the result gathered by either the
    // success path in the coroutine or the timeout path above.
    if (this.cooldownPeriodOfMultipleRequestsMemChange)
    {
      this.timerCooldownPeriodOfMultipleRequests = this.timerCooldownPeriodOfMultipleRequests + Time.deltaTime;
      if (this.timerCooldownPeriodOfMultipleRequests >= this.COOL_DOWN_PERIOD)
      {
        if (!this.isCallbackDone)
        {
          // Marked done before calling back, so a later fixed step will not deliver the same
          // result again.
          this.isCallbackDone = true;
          this.cooldownPeriodOfMultipleRequests = false;
          Debugger.Log(this.GetType().Name, "FixedUpdate", "cooldownPeriodOfMultipleRequestsMemChange calling CallbackCallerClass_WaitForAMemoryValueChange()");
          this.CallbackCallerClass_WaitForAMemoryValueChange();
        }
        this.timerCooldownPeriodOfMultipleRequests = 0.0f;
      }
    }
    // Polling for an exact-value wait. It follows the same timer and timeout pattern as the
    // change-wait above, but its cooldown phase uses cooldownPeriodOfMultipleRequests.
    if (this.waitForMemoryValue)
    {
      this.timerWaitForMemoryValue = this.timerWaitForMemoryValue + Time.deltaTime;
      if (this.timerWaitForMemoryValue >= this.WAIT_FOR_MEMORY_FREQUENCY)
      {
        if (this.timerWaitForMemoryValue < this.timeoutValue)
          this.StartCoroutine(this.WWW_WaitForAMemoryValue());
        else if (!this.isCallbackDone && !this.isSuccess)
        {
          this.waitForMemoryValue = false;
          this.cooldownPeriodOfMultipleRequests = true;
          this.isTimeout = true;
        }
        this.timerWaitForMemoryValue = 0.0f;
      }
    }
    if (this.cooldownPeriodOfMultipleRequests)
    {
      this.timerCooldownPeriodOfMultipleRequests = this.timerCooldownPeriodOfMultipleRequests + Time.deltaTime;
      if (this.timerCooldownPeriodOfMultipleRequests >= this.COOL_DOWN_PERIOD)
      {
        if (!this.isCallbackDone)
        {
          this.isCallbackDone = true;
          this.cooldownPeriodOfMultipleRequests = false;
          this.CallbackCallerClass_WaitForAMemoryValue();
        }
        this.timerCooldownPeriodOfMultipleRequests = 0.0f;
      }
    }
    // Polling for a two-key wait. It uses the same timer pattern and the shared
    // timerWaitForMemoryValue. Reset in each starter clears the other modes' flags, so this never
    // runs alongside them.
    if (this.waitForTwoMemoryValues)
    {
      this.timerWaitForMemoryValue = this.timerWaitForMemoryValue + Time.deltaTime;
      if (this.timerWaitForMemoryValue >= this.WAIT_FOR_MEMORY_FREQUENCY)
      {
        if (this.timerWaitForMemoryValue < this.timeoutValue)
          this.StartCoroutine(this.WWW_WaitForTwoMemoryValues());
        else if (!this.isCallbackDone && !this.isSuccess)
        {
          this.waitForTwoMemoryValues = false;
          this.cooldownPeriodOfMultipleRequests2Mem = true;
          this.isTimeout = true;
        }
        this.timerWaitForMemoryValue = 0.0f;
      }
    }
    // The two-key cooldown comes last, so these early returns only skip the end of the method.
    if (!this.cooldownPeriodOfMultipleRequests2Mem)
      return;
    this.timerCooldownPeriodOfMultipleRequests = this.timerCooldownPeriodOfMultipleRequests + Time.deltaTime;
    if (this.timerCooldownPeriodOfMultipleRequests < this.COOL_DOWN_PERIOD)
      return;
    if (!this.isCallbackDone)
    {
      this.isCallbackDone = true;
      this.cooldownPeriodOfMultipleRequests2Mem = false;
      this.CallbackCallerClass_WaitForTwoMemoryValues();
    }
    this.timerCooldownPeriodOfMultipleRequests = 0.0f;
  }

  /// <summary>
  /// Arms a wait that succeeds once the server value of memoryName differs from memoryValue. The
  /// actual polling is driven by FixedUpdate. The result is delivered to returnCallMethod on
  /// callerClassName.
  /// </summary>
  public void WaitForAMemoryValueChange(string memoryName, string memoryValue, float timeoutValue, string callerClassName, string returnCallMethod)
  {
    Debugger.Log("memoryName=" + memoryName + ", memoryValue=" + memoryValue + ", timeoutValue=" + timeoutValue + ", callerClassName=" + callerClassName + ", returnCallMethod=" + returnCallMethod);
    this.Reset();
    this.newMemoryValue_WaitForAMemoryValueChange = string.Empty;
    this.memoryName = memoryName;
    this.memoryValue = memoryValue;
    this.timeoutValue = timeoutValue;
    this.callerClassName = callerClassName;
    this.returnCallMethod = returnCallMethod;
    this.waitForMemoryValueChange = true;
  }

  /// <summary>
  /// Null or empty input becomes an empty query value. Anything else is URL-escaped, so characters
  /// such as &amp; or = cannot split the query string.
  /// </summary>
  private static string EncodeQueryValue(string value)
  {
    return string.IsNullOrEmpty(value) ? string.Empty : WWW.EscapeURL(value);
  }

  private IEnumerator WWW_WaitForAMemoryValueChange()
  {
    string makeURL = "http://www.cardserver.example/callbreakking/" + BraraTix.gameVersion + "/memoryTools/get_mem_value.php?memKey=" + EncodeQueryValue(this.memoryName);
    WWW www = new WWW(makeURL);
    // Yields one frame at a time until the request completes or reports an error.
    while (!www.isDone && string.IsNullOrEmpty(www.error))
      yield return null;
    if (string.IsNullOrEmpty(www.error))
    {
      Debugger.Log("WWW_WaitForAMemoryValueChange", "www.text = " + www.text.Trim());
      Debugger.Log("WWW_WaitForAMemoryValueChange", "memoryValue = " + this.memoryValue.Trim());
      // Both sides are trimmed before comparing, so a response of " 5\n" still equals a stored
      // value of "5" and does not count as a change.
      if (!www.text.Trim().Equals(this.memoryValue.Trim()))
      {
        Debugger.Log("WWW_WaitForAMemoryValueChange", "ScoreBoardDBVsOnePlayer.getGameKeyValueVsOnePlayer = " + ScoreBoardDBVsOnePlayer.getGameKeyValueVsOnePlayer().Trim());
        // A new value that equals ScoreBoardDBVsOnePlayer.getGameKeyValueVsOnePlayer() is also not
        // accepted as a change.
        if (!www.text.Trim().Equals(ScoreBoardDBVsOnePlayer.getGameKeyValueVsOnePlayer().Trim()))
        {
          Debugger.Log("Condition = " + this.isTimeout + !this.isSuccess + this.waitForMemoryValueChange + !this.cooldownPeriodOfMultipleRequestsMemChange + !this.isCallbackDone);
          // Drops responses that arrive after a timeout, after another response already succeeded,
          // or after the result was reported. Only the first qualifying reply per wait is
          // recorded.
          if (!this.isTimeout && !this.isSuccess && this.waitForMemoryValueChange && !this.cooldownPeriodOfMultipleRequestsMemChange && !this.isCallbackDone)
          {
            this.isSuccess = true;
            this.waitForMemoryValueChange = false;
            // Success hands over to the cooldown branch in FixedUpdate, which delivers the
            // callback about 0.15 s later.
            this.cooldownPeriodOfMultipleRequestsMemChange = true;
            this.newMemoryValue_WaitForAMemoryValueChange = www.text;
          }
        }
      }
    }
  }

  /// <summary>
  /// Packs the change-wait result, including the new value, and routes it by caller class name.
  /// </summary>
  void CallbackCallerClass_WaitForAMemoryValueChange()
  {
    Debugger.Log(this.GetType().Name, "CallbackCallerClass_WaitForAMemoryValueChange", string.Empty);
    GameMemoryVar gameMemoryVar = new GameMemoryVar();
    gameMemoryVar.setCallerClassName(this.callerClassName);
    GameMemoryCallbackVar gameMemoryCallbackVar = new GameMemoryCallbackVar();
    gameMemoryCallbackVar.setReturnCallMethod(this.returnCallMethod);
    gameMemoryCallbackVar.setIsSuccess(this.isSuccess);
    gameMemoryCallbackVar.setIsTimeout(this.isTimeout);
    gameMemoryCallbackVar.setNewMemoryValue(this.newMemoryValue_WaitForAMemoryValueChange);
    this.CallbackCallerClass(gameMemoryVar, gameMemoryCallbackVar);
  }

  /// <summary>
  /// Arms a wait that succeeds when the server value of memoryName equals memoryValue. Polling and
  /// timeout are handled in FixedUpdate.
  /// </summary>
  public void WaitForAMemoryValue(string memoryName, string memoryValue, float timeoutValue, string callerClassName, string returnCallMethod)
  {
    Debugger.Log(this.GetType().Name, "WaitForAMemoryValue", "memoryName=" + memoryName + ", memoryValue=" + memoryValue + ", timeoutValue=" + timeoutValue + ", callerClassName=" + callerClassName + ", returnCallMethod=" + returnCallMethod);
    this.Reset();
    this.memoryName = memoryName;
    this.memoryValue = memoryValue;
    this.timeoutValue = timeoutValue;
    this.callerClassName = callerClassName;
    this.returnCallMethod = returnCallMethod;
    this.waitForMemoryValue = true;
  }

  private IEnumerator WWW_WaitForAMemoryValue()
  {
    string makeURL = "http://www.cardserver.example/callbreakking/" + BraraTix.gameVersion + "/memoryTools/get_mem_value.php?memKey=" + EncodeQueryValue(this.memoryName);
    WWW www = new WWW(makeURL);
    while (!www.isDone && string.IsNullOrEmpty(www.error))
      yield return null;
    // Only the response is trimmed here. The expected value is compared exactly as given, and the
    // same late-response guards as the change-wait apply.
    if (string.IsNullOrEmpty(www.error) && www.text.Trim().Equals(this.memoryValue) && !this.isTimeout && (!this.isSuccess && this.waitForMemoryValue) && (!this.cooldownPeriodOfMultipleRequests && !this.isCallbackDone))
    {
      this.isSuccess = true;
      this.waitForMemoryValue = false;
      this.cooldownPeriodOfMultipleRequests = true;
    }
  }

  /// <summary>
  /// Reports success or timeout for an exact-value wait. No value is attached, because the caller
  /// already knows the value it was waiting for.
  /// </summary>
  void CallbackCallerClass_WaitForAMemoryValue()
  {
    Debugger.Log(this.GetType().Name, "CallbackCallerClass_WaitForAMemoryValue", string.Empty);
    GameMemoryVar gameMemoryVar = new GameMemoryVar();
    gameMemoryVar.setCallerClassName(this.callerClassName);
    GameMemoryCallbackVar gameMemoryCallbackVar = new GameMemoryCallbackVar();
    gameMemoryCallbackVar.setReturnCallMethod(this.returnCallMethod);
    gameMemoryCallbackVar.setIsSuccess(this.isSuccess);
    gameMemoryCallbackVar.setIsTimeout(this.isTimeout);
    this.CallbackCallerClass(gameMemoryVar, gameMemoryCallbackVar);
  }

  /// <summary>
  /// Arms a wait that succeeds only when both keys hold their expected values in the same response.
  /// </summary>
  public void WaitFor2MemoryValues(string memoryName1, string memoryValue1, string memoryName2, string memoryValue2, float timeoutValue, string callerClassName, string returnCallMethod)
  {
    Debugger.Log(this.GetType().Name, "WaitFor2MemoryValues", "memoryName1=" + memoryName1 + ", memoryValue1=" + memoryValue1 + "memoryName2=" + memoryName2 + ", memoryValue2=" + memoryValue2 + ", timeoutValue=" + timeoutValue + ", callerClassName=" + callerClassName + ", returnCallMethod=" + returnCallMethod);
    this.Reset();
    this.memoryName1 = memoryName1;
    this.memoryValue1 = memoryValue1;
    this.memoryName2 = memoryName2;
    this.memoryValue2 = memoryValue2;
    this.timeoutValue = timeoutValue;
    this.callerClassName = callerClassName;
    this.returnCallMethod = returnCallMethod;
    this.waitForTwoMemoryValues = true;
  }

  private IEnumerator WWW_WaitForTwoMemoryValues()
  {
    // Both keys are fetched in one request, so the pair is checked together rather than in two
    // separate reads.
    string makeURL = "http://www.cardserver.example/callbreakking/" + BraraTix.gameVersion + "/memoryTools/get_two_mem_value_together.php?memKey1=" + EncodeQueryValue(this.memoryName1) + "&memKey2=" + EncodeQueryValue(this.memoryName2);
    WWW www = new WWW(makeURL);
    while (!www.isDone && string.IsNullOrEmpty(www.error))
      yield return null;
    // The response must equal the two values joined by a comma. For example, memoryValue1 "3" and
    // memoryValue2 "ready" must match "3,ready" after trimming.
    if (string.IsNullOrEmpty(www.error) && www.text.Trim().Equals(this.memoryValue1 + "," + this.memoryValue2) && !this.isTimeout && (!this.isSuccess && this.waitForTwoMemoryValues) && (!this.cooldownPeriodOfMultipleRequests && !this.isCallbackDone))
    {
      this.isSuccess = true;
      this.waitForTwoMemoryValues = false;
      this.cooldownPeriodOfMultipleRequests = true;
    }
  }

  void CallbackCallerClass_WaitForTwoMemoryValues()
  {
    Debugger.Log(this.GetType().Name, "CallbackCallerClass_WaitForTwoMemoryValues", string.Empty);
    GameMemoryVar gameMemoryVar = new GameMemoryVar();
    gameMemoryVar.setCallerClassName(this.callerClassName);
    GameMemoryCallbackVar gameMemoryCallbackVar = new GameMemoryCallbackVar();
    gameMemoryCallbackVar.setReturnCallMethod(this.returnCallMethod);
    gameMemoryCallbackVar.setIsSuccess(this.isSuccess);
    gameMemoryCallbackVar.setIsTimeout(this.isTimeout);
    this.CallbackCallerClass(gameMemoryVar, gameMemoryCallbackVar);
  }

  /// <summary>
  /// One-shot read. The result arrives later through CallbackCallerClass, and only if the request
  /// succeeds.
  /// </summary>
  public void GetAMemoryValue(string memoryName, string callerClassName, string returnCallMethod)
  {
    Debugger.Log(this.GetType().Name, "GetAMemoryValue", "memoryName=" + memoryName + ", callerClassName=" + callerClassName + ", returnCallMethod=" + returnCallMethod);
    GameMemoryVar gameMemoryVar = new GameMemoryVar();
    gameMemoryVar.setMemoryName(memoryName);
    gameMemoryVar.setCallerClassName(callerClassName);
    gameMemoryVar.setReturnCallMethod(returnCallMethod);
    this.StartCoroutine(this.WWW_GetAMemoryValue(gameMemoryVar));
  }

  private IEnumerator WWW_GetAMemoryValue(GameMemoryVar gameMemoryVar)
  {
    // memoryName is not sent directly. It is looked up in PlayerPrefs, and the stored string is
    // used as the key, so a missing pref sends an empty key.
    string makeURL = "http://www.cardserver.example/callbreakking/" + BraraTix.gameVersion + "/memoryTools/get_mem_value.php?memKey=" + EncodeQueryValue(PlayerPrefs.GetString(gameMemoryVar.getMemoryName()));
    WWW www = new WWW(makeURL);
    while (!www.isDone && string.IsNullOrEmpty(www.error))
      yield return null;
    // On a network error no callback is made, so the caller hears nothing.
    if (string.IsNullOrEmpty(www.error))
    {
      GameMemoryCallbackVar gameMemoryCallbackVar = new GameMemoryCallbackVar();
      gameMemoryCallbackVar.setReturnCallMethod(gameMemoryVar.getReturnCallMethod());
      gameMemoryCallbackVar.setIsSuccess(true);
      gameMemoryCallbackVar.setIsTimeout(false);
      gameMemoryCallbackVar.setMemoryValue(www.text.Trim());
      this.CallbackCallerClass(gameMemoryVar, gameMemoryCallbackVar);
    }
  }

  /// <summary>
  /// Queues an update of an existing key. Success is reported only when the server answers
  /// key_updated.
  /// </summary>
  public void SetAMemoryValue(string uniqueId, int companyId, int appId, int appModeId, string memoryName, string memoryValue, string callerClassName, string returnCallMethod)
  {
    Debugger.Log(this.GetType().Name, "SetAMemoryValue", "memoryName=" + memoryName + "memoryValue=" + memoryValue + ", callerClassName=" + callerClassName + ", returnCallMethod=" + returnCallMethod);
    GameMemoryVar gameMemoryVar = new GameMemoryVar();
    gameMemoryVar.setUniqueId(uniqueId);
    gameMemoryVar.setCompanyId(companyId);
    gameMemoryVar.setAppId(appId);
    gameMemoryVar.setAppModeId(appModeId);
    gameMemoryVar.setMemoryName(memoryName);
    gameMemoryVar.setMemoryValue(memoryValue);
    gameMemoryVar.setCallerClassName(callerClassName);
    gameMemoryVar.setReturnCallMethod(returnCallMethod);
    this.StartCoroutine(this.WWW_SetAMemoryValue(gameMemoryVar));
  }

  private IEnumerator WWW_SetAMemoryValue(GameMemoryVar gameMemoryVar)
  {
    string makeURL = "http://www.cardserver.example/callbreakking/" + BraraTix.gameVersion + "/memoryTools/update_mem_key.php?uniqueId=" + EncodeQueryValue(gameMemoryVar.getUniqueId()) + "&companyId=" + gameMemoryVar.getCompanyId() + "&appId=" + gameMemoryVar.getAppId() + "&appModeId=" + gameMemoryVar.getAppModeId() + "&value=" + EncodeQueryValue(gameMemoryVar.getMemoryValue()) + "&memKey=" + EncodeQueryValue(gameMemoryVar.getMemoryName());
    WWW www = new WWW(makeURL);
    while (!www.isDone && string.IsNullOrEmpty(www.error))
      yield return null;
    // Any other response text, or an error, produces no callback at all.
    if (string.IsNullOrEmpty(www.error) && www.text.Trim().Equals("key_updated"))
    {
      GameMemoryCallbackVar gameMemoryCallbackVar = new GameMemoryCallbackVar();
      gameMemoryCallbackVar.setReturnCallMethod(gameMemoryVar.getReturnCallMethod());
      gameMemoryCallbackVar.setIsSuccess(true);
      gameMemoryCallbackVar.setIsTimeout(false);
      this.CallbackCallerClass(gameMemoryVar, gameMemoryCallbackVar);
    }
  }

  /// <summary>
  /// Queues removal of a key tied to gameKey. Success requires the reply Deleted.
  /// </summary>
  public void DeleteAMemoryKey(string uniqueId, int companyId, int appId, int appModeId, string memoryName, string gameKey, string callerClassName, string returnCallMethod)
  {
    Debugger.Log(this.GetType().Name, "DeleteAMemoryKey", "memoryName=" + memoryName + "gameKey=" + gameKey + ", callerClassName=" + callerClassName + ", returnCallMethod=" + returnCallMethod);
    GameMemoryVar gameMemoryVar = new GameMemoryVar();
    gameMemoryVar.setUniqueId(uniqueId);
    gameMemoryVar.setCompanyId(companyId);
    gameMemoryVar.setAppId(appId);
    gameMemoryVar.setAppModeId(appModeId);
    gameMemoryVar.setMemoryName(memoryName);
    gameMemoryVar.setGameKey(gameKey);
    gameMemoryVar.setCallerClassName(callerClassName);
    gameMemoryVar.setReturnCallMethod(returnCallMethod);
    this.StartCoroutine(this.WWW_DeleteAMemoryKey(gameMemoryVar));
  }

  private IEnumerator WWW_DeleteAMemoryKey(GameMemoryVar gameMemoryVar)
  {
    string makeURL = "http://www.cardserver.example/callbreakking/" + BraraTix.gameVersion + "/memoryTools/delete_mem_key.php?uniqueId=" + EncodeQueryValue(gameMemoryVar.getUniqueId()) + "&companyId=" + gameMemoryVar.getCompanyId() + "&appId=" + gameMemoryVar.getAppId() + "&appModeId=" + gameMemoryVar.getAppModeId() + "&gameKey=" + EncodeQueryValue(gameMemoryVar.getGameKey()) + "&memKey=" + EncodeQueryValue(gameMemoryVar.getMemoryName());
    WWW www = new WWW(makeURL);
    while (!www.isDone && string.IsNullOrEmpty(www.error))
      yield return null;
    if (string.IsNullOrEmpty(www.error) && www.text.Trim().Equals("Deleted"))
    {
      GameMemoryCallbackVar gameMemoryCallbackVar = new GameMemoryCallbackVar();
      gameMemoryCallbackVar.setReturnCallMethod(gameMemoryVar.getReturnCallMethod());
      gameMemoryCallbackVar.setIsSuccess(true);
      gameMemoryCallbackVar.setIsTimeout(false);
      this.CallbackCallerClass(gameMemoryVar, gameMemoryCallbackVar);
    }
  }

  /// <summary>
  /// Queues creation of a key with an initial value under gameKey. Success requires the reply
  /// Created.
  /// </summary>
  public void CreateAMemoryKey(string uniqueId, int companyId, int appId, int appModeId, string memoryName, string memoryValue, string gameKey, string callerClassName, string returnCallMethod)
  {
    Debugger.Log(this.GetType().Name, "CreateAMemoryKey", "memoryName=" + memoryName + "memoryValue=" + memoryValue + "gameKey=" + gameKey + ", callerClassName=" + callerClassName + ", returnCallMethod=" + returnCallMethod);
    GameMemoryVar gameMemoryVar = new GameMemoryVar();
    gameMemoryVar.setUniqueId(uniqueId);
    gameMemoryVar.setCompanyId(companyId);
    gameMemoryVar.setAppId(appId);
    gameMemoryVar.setAppModeId(appModeId);
    gameMemoryVar.setMemoryName(memoryName);
    gameMemoryVar.setMemoryValue(memoryValue);
    gameMemoryVar.setGameKey(gameKey);
    gameMemoryVar.setCallerClassName(callerClassName);
    gameMemoryVar.setReturnCallMethod(returnCallMethod);
    this.StartCoroutine(this.WWW_CreateAMemoryKey(gameMemoryVar));
  }

  private IEnumerator WWW_CreateAMemoryKey(GameMemoryVar gameMemoryVar)
  {
    string makeURL = "http://www.cardserver.example/callbreakking/" + BraraTix.gameVersion + "/memoryTools/create_mem_key.php?uniqueId=" + EncodeQueryValue(gameMemoryVar.getUniqueId()) + "&companyId=" + gameMemoryVar.getCompanyId() + "&appId=" + gameMemoryVar.getAppId() + "&appModeId=" + gameMemoryVar.getAppModeId() + "&gameKey=" + EncodeQueryValue(gameMemoryVar.getGameKey()) + "&memKey=" + EncodeQueryValue(gameMemoryVar.getMemoryName()) + "&memValue=" + EncodeQueryValue(gameMemoryVar.getMemoryValue());
    WWW www = new WWW(makeURL);
    while (!www.isDone && string.IsNullOrEmpty(www.error))
      yield return null;
    if (string.IsNullOrEmpty(www.error) && www.text.Trim().Equals("Created"))
    {
      GameMemoryCallbackVar gameMemoryCallbackVar = new GameMemoryCallbackVar();
      gameMemoryCallbackVar.setReturnCallMethod(gameMemoryVar.getReturnCallMethod());
      gameMemoryCallbackVar.setIsSuccess(true);
      gameMemoryCallbackVar.setIsTimeout(false);
      this.CallbackCallerClass(gameMemoryVar, gameMemoryCallbackVar);
    }
  }

  /// <summary>
  /// Routes every result by caller class name. Only "GameScreen4" is recognised, and results for
  /// any other caller are logged and then dropped.
  /// </summary>
  void CallbackCallerClass(GameMemoryVar gameMemoryVar, GameMemoryCallbackVar gameMemoryCallbackVar)
  {
    Debugger.Log(this.GetType().Name, "CallbackCallerClass", "Caller-Class=" + gameMemoryVar.getCallerClassName() + ", Callback-Method=" + gameMemoryCallbackVar.getReturnCallMethod());
    if (!gameMemoryVar.getCallerClassName().Equals("GameScreen4"))
      return;
    GameScreen4.Instance.GameMemoryManager_Callback(gameMemoryCallbackVar);
  }
}
