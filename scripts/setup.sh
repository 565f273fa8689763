#!/usr/bin/env bash
# Installs what the program and its tests need (Mono, MariaDB, Xvfb, fonts, audio null device),
# starts MariaDB and creates the databases: eltatix (program: schema + seed) and dorralio (part 001),
# and the tests' own copies eltatix_test and dorralio_test.
# --fresh drops the two test databases first; the program's data always stays.
set -euo pipefail
cd "$(dirname "$0")/.."
need=()
command -v mono >/dev/null || need+=(mono-devel)
command -v mysqld >/dev/null || command -v mariadbd >/dev/null || need+=(mariadb-server)
command -v Xvfb >/dev/null || need+=(xvfb)
dpkg -s libgdiplus >/dev/null 2>&1 || need+=(libgdiplus)
dpkg -s fonts-wqy-microhei >/dev/null 2>&1 || need+=(fonts-wqy-microhei)
dpkg -s libasound2 >/dev/null 2>&1 || need+=(libasound2)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi
# SoundPlayer.PlaySync on a machine without a sound card: ALSA's null device
[ -f /etc/asound.conf ] || printf 'pcm.!default { type null }\nctl.!default { type hw card 0 }\n' > /etc/asound.conf

if ! mysqladmin ping --silent 2>/dev/null; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld 2>/dev/null || true
  (mysqld_safe >/dev/null 2>&1 &)
  for i in $(seq 1 60); do mysqladmin ping --silent 2>/dev/null && break; sleep 1; done
fi

fresh=${1:-}
db() { mysql -uroot "$@"; }
if [ "$fresh" = "--fresh" ]; then
  db -e "DROP DATABASE IF EXISTS eltatix_test; DROP DATABASE IF EXISTS dorralio_test"
fi
db <<'SQL'
CREATE USER IF NOT EXISTS 'eltatix'@'localhost' IDENTIFIED BY 'eltatix';
CREATE USER IF NOT EXISTS 'eltatix'@'127.0.0.1' IDENTIFIED BY 'eltatix';
GRANT ALL PRIVILEGES ON eltatix.* TO 'eltatix'@'localhost', 'eltatix'@'127.0.0.1';
GRANT ALL PRIVILEGES ON dorralio.* TO 'eltatix'@'localhost', 'eltatix'@'127.0.0.1';
GRANT ALL PRIVILEGES ON eltatix_test.* TO 'eltatix'@'localhost', 'eltatix'@'127.0.0.1';
GRANT ALL PRIVILEGES ON dorralio_test.* TO 'eltatix'@'localhost', 'eltatix'@'127.0.0.1';
FLUSH PRIVILEGES;
SQL
for name in eltatix eltatix_test; do
  if ! db -e "USE $name" 2>/dev/null; then
    db -e "CREATE DATABASE $name DEFAULT CHARACTER SET utf8mb4"
    db $name < 002_ELTATIX/sql/schema.sql
    db $name < 002_ELTATIX/sql/seed.sql
  fi
done
for name in dorralio dorralio_test; do
  if ! db -e "USE $name" 2>/dev/null; then
    db -e "CREATE DATABASE $name DEFAULT CHARACTER SET utf8mb4"
    db $name < 001_DORRALIO/sql/schema.sql
  fi
done
