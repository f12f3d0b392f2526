/*
 * Enumerates four click failure kinds: invalid or unrecognized URI, age gate failure, internal.
 */
using UnityEngine;

namespace ChartboostSDK
{
public enum CBClickError
{
	UriInvalid,
	UriUnrecognized,
	AgeGateFailure,
	Internal
}
}
