#!/bin/sh
# Stand-in for SQL Server: Debian's MariaDB on 127.0.0.1:3306 with its own data folder.
#   mariadb.sh start   starts it (does nothing if it is already up), creates the database
#                      `velrovel` and the user velrovel/velrovel, and loads procedures.sql
#   mariadb.sh stop    stops it
# The tables are created from the EF model on the first use of VelroVelModelContext. Foreign keys are
# not enforced: the model's associations come from the entity classes, and the code stores 0 for
# "none" in several of their columns (e.g. tabBarcode.idVariante1..3).
DIR=${VELROVEL_DB_DIR:-/tmp/velrovel-mariadb}
SOCK=$DIR/mariadbd.sock
HERE=$(cd "$(dirname "$0")" && pwd)
cli() { mariadb --no-defaults --socket="$SOCK" -uroot "$@"; }
case "$1" in
start)
    if cli -e 'SELECT 1' >/dev/null 2>&1; then echo "MariaDB already up ($DIR)"; exit 0; fi
    mkdir -p "$DIR"
    if [ ! -d "$DIR/data/mysql" ]; then
        mariadb-install-db --no-defaults --datadir="$DIR/data" --user="$(id -un)" \
            --auth-root-authentication-method=normal >"$DIR/install.log" 2>&1 || { cat "$DIR/install.log"; exit 1; }
    fi
    mariadbd --no-defaults --datadir="$DIR/data" --socket="$SOCK" --pid-file="$DIR/mariadbd.pid" \
        --bind-address=127.0.0.1 --port=3306 --user="$(id -un)" --log-error="$DIR/error.log" \
        --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci \
        --old-mode=UTF8_IS_UTF8MB3,NO_NULL_COLLATION_IDS --lower-case-table-names=1 >/dev/null 2>&1 &
    i=0
    until cli -e 'SELECT 1' >/dev/null 2>&1; do
        i=$((i+1)); [ $i -gt 60 ] && { cat "$DIR/error.log"; exit 1; }; sleep 1
    done
    cli -e "CREATE DATABASE IF NOT EXISTS velrovel;
            CREATE USER IF NOT EXISTS 'velrovel'@'%' IDENTIFIED BY 'velrovel';
            CREATE USER IF NOT EXISTS 'velrovel'@'localhost' IDENTIFIED BY 'velrovel';
            GRANT ALL ON velrovel.* TO 'velrovel'@'%';
            GRANT ALL ON velrovel.* TO 'velrovel'@'localhost';
            SET GLOBAL foreign_key_checks = 0;" || exit 1
    cli velrovel < "$HERE/procedures.sql" || exit 1
    echo "MariaDB up on 127.0.0.1:3306 ($DIR)"
    ;;
stop)
    [ -f "$DIR/mariadbd.pid" ] || { echo "MariaDB not running"; exit 0; }
    pid=$(cat "$DIR/mariadbd.pid"); kill "$pid" 2>/dev/null
    while kill -0 "$pid" 2>/dev/null; do sleep 1; done
    echo "MariaDB stopped"
    ;;
*)
    echo "usage: $0 start|stop"; exit 2
    ;;
esac
