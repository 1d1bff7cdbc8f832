#!/usr/bin/env bash
# Points the program's cloud settings at the login service and relay stand-ins on this machine:
# ServerIp1/ServerIp2 (relay, TCP 16000) and LoginUrl/RegisterUrl (http://IP:18080/...). Run it after
# the program has started once (the first start writes Mono's user.config with every setting).
# usage: bash stubs/Servers/cloud/point-settings.sh [IP, default 127.0.0.1]
set -e
ip=${1:-127.0.0.1}
url=http://$ip:18080/WebRemoteAsmx/u/ServiceUserLogin.asmx
shopt -s nullglob
files=("${XDG_DATA_HOME:-$HOME/.local/share}"/*/1W340.exe_*/user.config)
[ ${#files[@]} -gt 0 ] || { echo "no user.config of 1W340.exe yet: start the program once first" >&2; exit 1; }
for f in "${files[@]}"; do
  sed -i -e "/name=\"ServerIp[12]\"/,/<\/setting>/ s|<value>[^<]*</value>|<value>$ip</value>|" \
         -e "/name=\"LoginUrl\"/,/<\/setting>/ s|<value>[^<]*</value>|<value>$url/Login</value>|" \
         -e "/name=\"RegisterUrl\"/,/<\/setting>/ s|<value>[^<]*</value>|<value>$url/Register</value>|" "$f"
  echo "$f"
done
