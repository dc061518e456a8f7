/*
 * Carries the outcome of one memory request back to the caller. It holds the success and timeout
 * flags, the callback method name to echo, and the value that was read. GameMemoryManager fills it
 * in and passes it on.
 */
using UnityEngine;

public class GameMemoryCallbackVar
{
  bool isSuccess;
  bool isTimeout;
  string returnCallMethod;
  /// <summary>
  /// Filled only by a single-key read. Wait requests leave it unset.
  /// </summary>
  string memoryValue;
  /// <summary>
  /// Filled only when a change-wait succeeds. It holds the raw, untrimmed response text that
  /// differed from the old value.
  /// </summary>
  string newMemoryValue;

  public GameMemoryCallbackVar()
  {
  }

  public string getNewMemoryValue()
  {
    return this.newMemoryValue;
  }

  public void setNewMemoryValue(string newMemoryValue)
  {
    this.newMemoryValue = newMemoryValue;
  }

  public string getMemoryValue()
  {
    return this.memoryValue;
  }

  public void setMemoryValue(string memoryValue)
  {
    this.memoryValue = memoryValue;
  }

  public bool getIsTimeout()
  {
    return this.isTimeout;
  }

  public void setIsTimeout(bool isTimeout)
  {
    this.isTimeout = isTimeout;
  }

  public bool getIsSuccess()
  {
    return this.isSuccess;
  }

  public void setIsSuccess(bool isSuccess)
  {
    this.isSuccess = isSuccess;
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
