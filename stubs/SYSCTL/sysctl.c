/*
 * Stand-in for the handheld's native SYSCTL.DLL, which exists only on the Windows CE device.
 * It keeps the device's settings in memory for the life of the process, reads the device's
 * identity from the SYSCTL_* environment variables, and exports each function that
 * Mivanix.Sysctl imports in the types .NET passes on Linux: BOOL as a 4-byte int, strings as
 * UTF-16.
 */
#include <iconv.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define TRUE 1
#define FALSE 0
#define MAX_KEY 0x10
#define MAX_CHARS 254

static unsigned char backlightLevel;
static int bluetoothPower;
static int wlanPower;
static int functionKeySettingState;
static unsigned int keyInputMode;
static int powerDownDisableMode;
/* Index 1 is battery, index 2 is external power. */
static unsigned int suspendTime[3];
static unsigned int backlightTimeout[3];
static uint16_t functionKeyPrograms[MAX_KEY + 1][MAX_CHARS + 1];
static struct timespec vibratorEnd;

/* Battery (1) and external power (2) are the only power modes; another writes nothing. */
static int GetForMode(const unsigned int *values, unsigned int mode, unsigned int *value)
{
	if (mode != 1 && mode != 2)
	{
		return FALSE;
	}
	*value = values[mode];
	return TRUE;
}

static int SetForMode(unsigned int *values, unsigned int mode, unsigned int value)
{
	if (mode != 1 && mode != 2)
	{
		return FALSE;
	}
	values[mode] = value;
	return TRUE;
}

/* Copies the environment variable as UTF-16, at most MAX_CHARS chars and a NUL. */
static int GetIdentity(const char *name, uint16_t *buffer)
{
	char *value = getenv(name);
	if (value == NULL)
	{
		return FALSE;
	}
	iconv_t cd = iconv_open("UTF-16LE", "UTF-8");
	if (cd == (iconv_t)-1)
	{
		return FALSE;
	}
	size_t inLeft = strlen(value);
	size_t outLeft = MAX_CHARS * sizeof(uint16_t);
	char *out = (char *)buffer;
	/* A value too long for the buffer stops the conversion where it is full. */
	iconv(cd, &value, &inLeft, &out, &outLeft);
	iconv_close(cd);
	buffer[(MAX_CHARS * sizeof(uint16_t) - outLeft) / sizeof(uint16_t)] = 0;
	return TRUE;
}

int SysGetBacklightLevel(unsigned char *level) { *level = backlightLevel; return TRUE; }
int SysSetBacklightLevel(unsigned char level) { backlightLevel = level; return TRUE; }
int SysGetBluetoothPower(int *status) { *status = bluetoothPower; return TRUE; }
int SysSetBluetoothPower(int status) { bluetoothPower = status; return TRUE; }
int SysGetWLANPower(int *status) { *status = wlanPower; return TRUE; }
int SysSetWLANPower(int status) { wlanPower = status; return TRUE; }
int SysGetFunctionKeySettingState(int *enable) { *enable = functionKeySettingState; return TRUE; }
int SysSetFunctionKeySettingState(int enable) { functionKeySettingState = enable; return TRUE; }
int SysGetKeyInputMode(unsigned int *mode) { *mode = keyInputMode; return TRUE; }
int SysSetKeyInputMode(unsigned int mode) { keyInputMode = mode; return TRUE; }
int SysGetPowerDownDisableMode(int *mode) { *mode = powerDownDisableMode; return TRUE; }
int SysSetPowerDownDisableMode(int mode) { powerDownDisableMode = mode; return TRUE; }

int SysGetSuspendTime(unsigned int mode, unsigned int *time) { return GetForMode(suspendTime, mode, time); }
int SysSetSuspendTime(unsigned int mode, unsigned int time) { return SetForMode(suspendTime, mode, time); }
int SysGetBacklightTimeout(unsigned int mode, unsigned int *timeout) { return GetForMode(backlightTimeout, mode, timeout); }
int SysSetBacklightTimeout(unsigned int mode, unsigned int timeout) { return SetForMode(backlightTimeout, mode, timeout); }

int SysGetFunctionKeyPrograms(unsigned int key, uint16_t *appName)
{
	if (key > MAX_KEY)
	{
		return FALSE;
	}
	size_t length = 0;
	while (functionKeyPrograms[key][length] != 0)
	{
		length++;
	}
	memcpy(appName, functionKeyPrograms[key], (length + 1) * sizeof(uint16_t));
	return TRUE;
}

/* A NULL name clears the key; a longer name keeps its first MAX_CHARS chars. */
int SysSetFunctionKeyPrograms(unsigned int key, const uint16_t *appName)
{
	if (key > MAX_KEY)
	{
		return FALSE;
	}
	size_t length = 0;
	while (appName != NULL && length < MAX_CHARS && appName[length] != 0)
	{
		functionKeyPrograms[key][length] = appName[length];
		length++;
	}
	functionKeyPrograms[key][length] = 0;
	return TRUE;
}

int SysGetModelName(uint16_t *name) { return GetIdentity("SYSCTL_MODEL_NAME", name); }
int SysGetSerialNumber(uint16_t *number) { return GetIdentity("SYSCTL_SERIAL_NUMBER", number); }
int SysGetConfigNumber(uint16_t *number) { return GetIdentity("SYSCTL_CONFIG_NUMBER", number); }
int SysGetLibraryVersion(uint16_t *version) { return GetIdentity("SYSCTL_LIBRARY_VERSION", version); }

int SysSetVibrator(unsigned int milliSeconds)
{
	clock_gettime(CLOCK_MONOTONIC, &vibratorEnd);
	vibratorEnd.tv_sec += milliSeconds / 1000;
	vibratorEnd.tv_nsec += (long)(milliSeconds % 1000) * 1000000L;
	if (vibratorEnd.tv_nsec >= 1000000000L)
	{
		vibratorEnd.tv_sec++;
		vibratorEnd.tv_nsec -= 1000000000L;
	}
	return TRUE;
}

/* Ends the vibration; TRUE only while one was still running. */
int SysStopVibrator(void)
{
	struct timespec now;
	clock_gettime(CLOCK_MONOTONIC, &now);
	int running = now.tv_sec < vibratorEnd.tv_sec
		|| (now.tv_sec == vibratorEnd.tv_sec && now.tv_nsec < vibratorEnd.tv_nsec);
	vibratorEnd = now;
	return running ? TRUE : FALSE;
}
