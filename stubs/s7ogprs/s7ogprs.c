/* Stand-in for the GPRS TeleService device library s7ogprs.dll: prints each call and, on
 * TsConnect, reports the connect states from a thread of its own, as the device would.
 * Status numbers follow OnlineDialog.TsConStat; configuration states OamConfigurationState. */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>

enum { NOT_CONNECTED = 1, CON_TO_TCM, WAIT_FOR_STAT, TS_LOGIN, CONNECTED, TCM_NOT_CON };
enum { STATE_UNKNOWN = 0, STATE_READY = 1 };

typedef void (*callback_t)(int value);

static callback_t state_cb;
static callback_t status_cb;
static int status = NOT_CONNECTED;
static int generation;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static void report(int value)
{
  callback_t cb;
  pthread_mutex_lock(&lock);
  status = value;
  cb = status_cb;
  pthread_mutex_unlock(&lock);
  if (cb) cb(value);
}

void TsInit(callback_t cb)
{
  printf("s7ogprs: TsInit\n");
  fflush(stdout);
  state_cb = cb;
}

void TsReportCpuId(uint32_t id)
{
  printf("s7ogprs: TsReportCpuId 0x%08X\n", id);
  fflush(stdout);
}

void SetTsConnectStatusCallback(callback_t cb)
{
  pthread_mutex_lock(&lock);
  status_cb = cb;
  pthread_mutex_unlock(&lock);
}

int GetTsConnectStatus(void)
{
  return status;
}

/* Reports each state after a short pause, unless an abort started a new generation. */
static void *connect_thread(void *arg)
{
  int job = (int)(intptr_t)arg, has_server = job & 1;
  int steps[] = { CON_TO_TCM, WAIT_FOR_STAT, TS_LOGIN, CONNECTED };
  for (int i = 0; i < 4; i++)
  {
    usleep(300000);
    if (job >> 1 != generation) return NULL;
    if (i == 1 && !has_server)
    {
      report(TCM_NOT_CON);
      return NULL;
    }
    report(steps[i]);
  }
  if (state_cb) state_cb(STATE_READY);
  return NULL;
}

void TsConnect(uint8_t mode, const char *tcmIp, uint16_t tcmPort, const char *tcmPw, uint32_t cpAdr,
               const char *cpPw, const char *tsUser, const char *tsPw, uint8_t tsPwLen,
               const char *phoneNo, uint32_t cpuId)
{
  pthread_t thread;
  printf("s7ogprs: TsConnect mode=%u tcm=%s:%u tcmPw=(%zu chars) cpAdr=0x%08X cpPw=(%zu chars) "
         "tsUser=%s tsPw=(%u chars) phone=%s cpuId=0x%08X\n",
         mode, tcmIp ? tcmIp : "", tcmPort, tcmPw ? strlen(tcmPw) : 0, cpAdr, cpPw ? strlen(cpPw) : 0,
         tsUser ? tsUser : "", tsPwLen, phoneNo ? phoneNo : "", cpuId);
  fflush(stdout);
  ++generation;
  pthread_create(&thread, NULL, connect_thread, (void *)(intptr_t)(generation << 1 | (tcmIp && tcmIp[0])));
  pthread_detach(thread);
}

void TsConnectAbort(void)
{
  printf("s7ogprs: TsConnectAbort\n");
  fflush(stdout);
  ++generation;
  report(NOT_CONNECTED);
  if (state_cb) state_cb(STATE_UNKNOWN);
}
