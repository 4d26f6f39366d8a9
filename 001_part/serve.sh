#!/usr/bin/env bash
# Serves the FPV web service (001_part/web, built by `dotnet build Suite.sln`), under /cert/ the
# certificate service stand-in and under /eid/ the ID Austria stand-ins (stubs/*/web) on 127.0.0.1:
# fastcgi-mono-server4 on port 9000 behind nginx on port ${FPV_PORT:-8080} (Debian packages
# nginx-light and mono-fastcgi-server4). The SQL Server stand-in must be running (README).
# Also creates the service's certificate (CN=FPVService, with its private key, which signs the
# service's answers) in the store that X509Store(StoreLocation.LocalMachine) opens when missing.
set -euo pipefail
WEB=$(cd "$(dirname "$0")/web" && pwd)
RUN=${FPV_RUN:-/tmp/fpvservice}
PORT=${FPV_PORT:-8080}
mkdir -p "$RUN"
X509=System.Security.Cryptography.X509Certificates
STORE="var store = new $X509.X509Store($X509.StoreLocation.LocalMachine); store.Open($X509.OpenFlags.ReadWrite);"
if [ "$(csharp -e "$STORE print(store.Certificates.Find($X509.X509FindType.FindBySubjectName, \"FPVService\", false).Count);")" = "0" ]; then
  # Mono loses a key whose private exponent or CRT values are a byte short (a leading zero) when
  # it hands the key from the store to the certificate, so such a key is made anew.
  until openssl genrsa -traditional -out "$RUN/key.pem" 2048 2>/dev/null &&
    openssl rsa -in "$RUN/key.pem" -outform der -traditional 2>/dev/null | openssl asn1parse -inform der |
    awk '{ match($0, / l= *[0-9]+/); l = substr($0, RSTART + 3, RLENGTH - 3) + 0 }
      NR == 5 && l < 256 || NR > 7 && l < 128 { short = 1 } END { exit short }'; do :; done
  openssl req -x509 -key "$RUN/key.pem" -subj /CN=FPVService -days 3650 -out "$RUN/cert.pem"
  # The key goes to Mono's key pair store, where the certificate finds it (3DES/SHA1: what Mono reads).
  openssl pkcs12 -export -inkey "$RUN/key.pem" -in "$RUN/cert.pem" -out "$RUN/cert.pfx" -passout pass:FPVService \
    -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1
  certmgr -importKey -c -m -p FPVService My "$RUN/cert.pfx" >/dev/null
  csharp -e "$STORE store.Add(new $X509.X509Certificate2(\"$RUN/cert.pem\"));"
fi
# The service's folders (XSD, DGSVIDEO, USER_BACKUP_FOLDER ...) lie below the install root that the
# registry names; the XSD files come from 001_part/xsd.
mkdir -p "$RUN/server/XSD" "$RUN/server/DGSVIDEO" "$RUN/server/USER_BACKUP_FOLDER" "$RUN/server/TEMP" "$RUN/server/MIGRATIONS"
cp "$WEB/../xsd/"*.xsd "$RUN/server/XSD/"
csharp -e "Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@\"Software\Wow6432Node\FSNET\FPVServer\").SetValue(\"Install_Root\", \"$RUN/server/\");"
cat > "$RUN/nginx.conf" <<CONF
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events {}
http {
  access_log $RUN/nginx-access.log;
  client_body_temp_path $RUN;
  fastcgi_temp_path $RUN;
  server {
    listen 127.0.0.1:$PORT;
    root $WEB;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_pass 127.0.0.1:9000;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
    }
  }
}
CONF
# A service has no desktop: the programs it starts get no X display.
CERTWEB=$(cd "$(dirname "$0")/../stubs/CertificateService/web" && pwd)
EIDWEB=$(cd "$(dirname "$0")/../stubs/EidServices/web" && pwd)
env -u DISPLAY MONO_IOMAP=all fastcgi-mono-server4 /applications=/:"$WEB",/cert:"$CERTWEB",/eid:"$EIDWEB" /socket=tcp:127.0.0.1:9000 > "$RUN/fastcgi.log" 2>&1 &
echo $! > "$RUN/fastcgi.pid"
nginx -c "$RUN/nginx.conf" -p "$RUN"
echo "FPV web service on http://127.0.0.1:$PORT/Service.asmx (logs in $RUN)"
