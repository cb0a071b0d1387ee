/*
 * Names four drift modes: normal, power, delay, and delay combined with power.
 */
using UnityEngine;
using UnityEngine.UI;


  public enum DriftMode
  {
      Normal ,
      Power ,
      Delay ,
      DelayPower ,

  }
