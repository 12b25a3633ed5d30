#!/bin/sh
# Real mail servers for tries and tests, on this machine only (Debian's Postfix and Dovecot, run as root
# from one folder, without systemd): POP3 127.0.0.1:1110 and SMTP (AUTH, no TLS) 127.0.0.1:2525.
# Mailbox: vessel1@ship-post.example / secret (in Settings: account "vessel1", password "secret").
# Every recipient is delivered to its own Maildir, so a message sent to that address comes back over POP3.
# Configs are in .ci/mail-servers/etc ( @ROOT@ stands for the run folder, MAIL_ROOT, default /tmp/rentador-mail ).
# usage: .ci/mail-servers.sh start|stop|status
set -e
SRC=$(cd "$(dirname "$0")" && pwd)/mail-servers
D=${MAIL_ROOT:-/tmp/rentador-mail}
DCONF=$D/etc/dovecot/dovecot.conf
PCONF=$D/etc/postfix
case "$1" in
start)
  if [ -f $D/run/dovecot/master.pid ] && kill -0 "$(cat $D/run/dovecot/master.pid)" 2>/dev/null; then
    echo "mail servers already running in $D"; exit 0
  fi
  mkdir -p $D/etc $D/run $D/lib/dovecot $D/log $D/mail $D/spool/postfix
  rm -rf $D/etc/postfix $D/etc/dovecot
  cp -r $SRC/etc/postfix $SRC/etc/dovecot $D/etc/
  sed -i "s|@ROOT@|$D|g" $DCONF $PCONF/main.cf
  chown mail:mail $D/mail                                      # Maildirs belong to system user mail(8)
  chown root:dovecot $D/etc/dovecot/users; chmod 640 $D/etc/dovecot/users   # auth runs as user dovecot
  dovecot -c $DCONF                 # daemonizes; pid in $D/run/dovecot/master.pid
  postfix -c $PCONF start           # errors go to $D/log/postfix.log
  echo "mail servers started: POP3 127.0.0.1:1110, SMTP 127.0.0.1:2525, vessel1@ship-post.example / secret"
  ;;
stop)
  [ -d $PCONF ] && postfix -c $PCONF stop || true
  if [ -f $D/run/dovecot/master.pid ]; then
    P=$(cat $D/run/dovecot/master.pid)
    dovecot -c $DCONF stop || true
    i=0; while kill -0 "$P" 2>/dev/null && [ $i -lt 50 ]; do sleep 0.1; i=$((i+1)); done
  fi
  ;;
status)
  # "postfix status" only writes to its log file, so look at the pid files
  for f in $D/spool/postfix/pid/master.pid $D/run/dovecot/master.pid; do
    P=; [ -f $f ] && P=$(tr -d ' ' < $f)
    if [ -n "$P" ] && kill -0 "$P" 2>/dev/null; then echo "running: pid $P ($f)"; else echo "not running: $f"; fi
  done
  ;;
*) echo "usage: $0 start|stop|status" >&2; exit 2 ;;
esac
