# Sourced by pruebas.sh and iniciar.sh: installs what this Debian machine lacks, builds the
# solution and starts what the program needs. DB_PORT (default 3316, the port of App.config)
# lets several checkouts run side by side; the built .config files are pointed at it.
RAIZ=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
DB_PORT=${DB_PORT:-3316}
DATOS=/tmp/ventas-mariadb-$DB_PORT
export MONO_IOMAP=all
# The screens are written for Mexico: amounts and dates in es-MX.
export LANG=es_MX.UTF-8

instalar() {
    local faltan="" p
    for p in mono-devel mariadb-server xvfb xauth cups cups-client xdg-utils poppler-utils; do
        dpkg -s $p >/dev/null 2>&1 || faltan="$faltan $p"
    done
    if [ -n "$faltan" ]; then
        apt-get update -q && DEBIAN_FRONTEND=noninteractive apt-get install -y -q $faltan
    fi
}

compilar() {
    dotnet build "$RAIZ/Ventas.slnx" -nologo -v q || return 1
    [ "$DB_PORT" = 3316 ] || sed -i "s/Port=3316;/Port=$DB_PORT;/" "$RAIZ"/src/bin/Debug/*.config "$RAIZ"/tests/bin/Debug/*.config "$RAIZ"/stubs/ServicioFacturacion/bin/Debug/*.config
}

sql() { mariadb -h127.0.0.1 -P"$DB_PORT" -uroot "$@"; }

# MariaDB on 127.0.0.1:$DB_PORT with its own data directory, and the ventas database loaded anew from db/.
iniciar_mariadb() {
    if ! mariadb-admin -h127.0.0.1 -P"$DB_PORT" -uroot ping >/dev/null 2>&1; then
        rm -rf "$DATOS" && mkdir -p "$DATOS"
        mariadb-install-db --user=root --datadir="$DATOS" --auth-root-authentication-method=normal >/dev/null || return 1
        (mariadbd --user=root --datadir="$DATOS" --port="$DB_PORT" --bind-address=127.0.0.1 --socket="$DATOS/mysqld.sock" >"$DATOS.log" 2>&1 &)
        for i in $(seq 60); do mariadb-admin -h127.0.0.1 -P"$DB_PORT" -uroot ping >/dev/null 2>&1 && break; sleep 1; done
    fi
    sql -e "DROP DATABASE IF EXISTS ventas; CREATE DATABASE ventas CHARACTER SET utf8mb4;" &&
    sql ventas < "$RAIZ/db/schema.sql" && sql ventas < "$RAIZ/db/seed.sql"
}

# The printers of the seed as CUPS queues that print to /dev/null.
iniciar_cups() {
    grep -q '^FileDevice Yes' /etc/cups/cups-files.conf || echo 'FileDevice Yes' >> /etc/cups/cups-files.conf
    lpstat -r 2>/dev/null | grep -q "is running" || { /usr/sbin/cupsd; for i in $(seq 20); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.5; done; }
    local impresora
    for impresora in Remisiones Reportes; do
        lpstat -p $impresora >/dev/null 2>&1 || lpadmin -p $impresora -E -v file:///dev/null
    done
}

# Invoicing: fresh company and voucher folders (the seed's settings row names them), the SDK's
# folio counter past the seed's stamped ticket (A1), and the SMTP and web-service stand-ins on
# ports derived from DB_PORT (+3000 and +2000, as the seed's rows say), each started only once.
FACTURACION=/tmp/ventas-facturacion-$DB_PORT
iniciar_facturacion() {
    rm -rf "$FACTURACION" && mkdir -p "$FACTURACION/empresa/XML_SDK" "$FACTURACION/comprobantes" && echo 1 > "$FACTURACION/empresa/folios_A.txt"
    local smtp=$((DB_PORT + 3000)) ws=$((DB_PORT + 2000))
    (echo > /dev/tcp/127.0.0.1/$smtp) 2>/dev/null ||
        (nohup python3 -u -W ignore -m smtpd -n -c DebuggingServer 127.0.0.1:$smtp >>/tmp/ventas-smtp-$DB_PORT.log 2>&1 &)
    (echo > /dev/tcp/127.0.0.1/$ws) 2>/dev/null ||
        (cd "$RAIZ/stubs/ServicioFacturacion/bin/Debug" && nohup mono ServicioFacturacion.exe $ws >>/tmp/ventas-ws-$DB_PORT.log 2>&1 &)
    for i in $(seq 20); do (echo > /dev/tcp/127.0.0.1/$ws) 2>/dev/null && (echo > /dev/tcp/127.0.0.1/$smtp) 2>/dev/null && return 0; sleep 0.5; done
    return 1
}

iniciar_servicios() {
    instalar && compilar && iniciar_mariadb && iniciar_cups && iniciar_facturacion
}
