/*
 * Lists the analytics hit kinds as enum values, numbered from zero in the order they are declared.
 */
using UnityEngine;


public enum GoogleAnalyticsHitType {
	PAGEVIEW,
	APPVIEW,
	EVENT,
	TRANSACTION,
	ITEM,
	SOCIAL,
  	EXCEPTION,
    TIMING,
    SCREENVIEW
};
